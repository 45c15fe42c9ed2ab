using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    /// <summary>
    /// 用于承载素材信息
    /// </summary>
    public class GetFolderInfoData
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        [JsonProperty(PropertyName ="folder_id")]
        public string FolderId { get; set; }
        /// <summary>
        /// 分组类型
        ///1--素材分组
        ///2--视频分组
        ///3--图片分组
        ///4--音频分组
        /// </summary>
        [JsonProperty(PropertyName = "folder_type")]
        public int FolderType { get; set; }
        /// <summary>
        /// 分组名字
        /// </summary>
        [JsonProperty(PropertyName = "folder_name")]
        public string FolderName { get; set; }
        /// <summary>
        /// 分组状态
        /// active --活跃态
        /// frozen -- 冻结态
        /// deleted -- 已删除
        /// </summary>
        [JsonProperty(PropertyName = "operate_status")]
        public string OperateStatus { get; set; }
        /// <summary>
        /// 子分组列表
        /// </summary>
        [JsonProperty(PropertyName = "child_folder")]
        public ChildFolder ChildFolder { get; set; }
        /// <summary>
        /// 子素材列表
        /// </summary>
        [JsonProperty(PropertyName = "child_material")]
        public ChildMaterial ChildMaterial { get; set; }
        /// <summary>
        /// 上级分组ID
        /// </summary>
        [JsonProperty(PropertyName = "parent_folder_id")]
        public string ParentFolderId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty(PropertyName = "create_time")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty(PropertyName = "update_time")]
        public string UpdateTime { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        [JsonProperty(PropertyName = "delete_time")]
        public string DeleteTime { get; set; }
        /// <summary>
        /// 子素材总数
        /// </summary>
        [JsonProperty(PropertyName = "total_child_material_num")]
        public long TotalChildMaterialNum { get; set; }
        

    }
    /// <summary>
    /// 子分组
    /// </summary>
    public class ChildFolder
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        [JsonProperty(PropertyName = "folder_id")]
        public string FolderId { get; set; }
        /// <summary>
        /// 分组名字
        /// </summary>
        [JsonProperty(PropertyName = "folder_name")]
        public string Folder_Name { get; set; }
        /// <summary>
        /// 分组状态
        /// active --活跃态
        /// frozen -- 冻结态
        /// deleted -- 已删除
        /// </summary>
        [JsonProperty(PropertyName = "operate_status")]
        public string OperateStatus { get; set; }
        /// <summary>
        /// 上级分组ID
        /// </summary>
        [JsonProperty(PropertyName = "parent_folder_id")]
        public string ParentFolderId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty(PropertyName = "create_time")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty(PropertyName = "update_time")]
        public string UpdateTime { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        [JsonProperty(PropertyName = "delete_time")]
        public string DeleteTime { get; set; }
    }
    /// <summary>
    /// 子素材
    /// </summary>
    public class ChildMaterial
    {
        /// <summary>
        /// 素材ID
        /// </summary>
        [JsonProperty(PropertyName = "material_id")]
        public string MaterialId { get; set; }
        /// <summary>
        /// 分组ID
        /// </summary>
        [JsonProperty(PropertyName = "folder_id")]
        public string FolderId { get; set; }
        /// <summary>
        /// 原始访问url（有效期三个月，请用字节存储鉴权url）
        /// </summary>
        [JsonProperty(PropertyName = "origin_url")]
        public string OriginUrl { get; set; }
        /// <summary>
        /// 字节鉴权url
        /// </summary>
        [JsonProperty(PropertyName = "byte_url")]
        public string ByteUrl { get; set; }
        /// <summary>
        /// 素材名字
        /// </summary>
        [JsonProperty(PropertyName = "materil_name")]
        public string MaterilName { get; set; }
        /// <summary>
        /// 素材类型
        /// video --视频
        /// audio --音频
        /// picture --图片
        /// </summary>
        [JsonProperty(PropertyName = "material_type")]
        public string MaterialType { get; set; }
        /// <summary>
        /// 状态
        /// active --活跃态
        /// frozen -- 冻结态
        /// deleted -- 已删除
        /// </summary>
        [JsonProperty(PropertyName = "operate_status")]
        public string OperateStatus { get; set; }
        /// <summary>
        /// 审核状态
        /// waiting_audit(等待审核) --1
        /// auditing(审核中)      --2
        /// audit_success(审核通过) --3
        /// audit_fail(审核失败)    --4
        /// </summary>
       [JsonProperty(PropertyName = "audit_status")]
        public int AuditStatus { get; set; }
        /// <summary>
        /// 审核拒绝原因
        /// </summary>
       [JsonProperty(PropertyName = "audit_reject_desc")]
        public string AuditRejectDesc { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public int Size { get; set; }
    }
}
