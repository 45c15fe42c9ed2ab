namespace garnoro.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("garnoro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon _128x128 =>
            ((System.Drawing.Icon) ResourceManager.GetObject("_128x128", resourceCulture));

        internal static System.Drawing.Bitmap _1688 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("_1688", resourceCulture));

        internal static System.Drawing.Bitmap close =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("close", resourceCulture));

        internal static System.Drawing.Icon logo =>
            ((System.Drawing.Icon) ResourceManager.GetObject("logo", resourceCulture));

        internal static System.Drawing.Icon logo1 =>
            ((System.Drawing.Icon) ResourceManager.GetObject("logo1", resourceCulture));

        internal static System.Drawing.Bitmap logo11 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("logo11", resourceCulture));

        internal static System.Drawing.Bitmap logo2 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("logo2", resourceCulture));

        internal static System.Drawing.Icon shyh =>
            ((System.Drawing.Icon) ResourceManager.GetObject("shyh", resourceCulture));

        internal static System.Drawing.Bitmap wxkf =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("wxkf", resourceCulture));

        internal static System.Drawing.Bitmap xiugai =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("xiugai", resourceCulture));

        internal static System.Drawing.Bitmap xiugai1 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("xiugai1", resourceCulture));

        internal static System.Drawing.Bitmap 上传提交 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("上传提交", resourceCulture));

        internal static System.Drawing.Bitmap 上传视频
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("上传视频", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 鼠标悬停状态 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("鼠标悬停状态", resourceCulture));

        internal static System.Drawing.Bitmap 上架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("上架", resourceCulture));

        internal static System.Drawing.Bitmap 下架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("下架", resourceCulture));

        internal static System.Drawing.Bitmap 下架无品牌 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("下架无品牌", resourceCulture));

        internal static System.Drawing.Bitmap 京东 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("京东", resourceCulture));

        internal static System.Drawing.Bitmap 修改价格 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("修改价格", resourceCulture));

        internal static System.Drawing.Bitmap 修改名称 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("修改名称", resourceCulture));

        internal static System.Drawing.Bitmap 修改属性 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("修改属性", resourceCulture));

        internal static System.Drawing.Bitmap 全店上架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("全店上架", resourceCulture));

        internal static System.Drawing.Bitmap 全店下架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("全店下架", resourceCulture));

        internal static System.Drawing.Bitmap 关于我们 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("关于我们", resourceCulture));

        internal static System.Drawing.Bitmap 删除 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("删除", resourceCulture));

        internal static System.Drawing.Bitmap 同步商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("同步商品", resourceCulture));

        internal static System.Drawing.Bitmap 商品体检_线 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("商品体检_线", resourceCulture));

        internal static System.Drawing.Bitmap 商品搬家 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("商品搬家", resourceCulture));

        internal static System.Drawing.Bitmap 喇叭 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("喇叭", resourceCulture));

        internal static System.Drawing.Bitmap 图加图片 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("图加图片", resourceCulture));

        internal static System.Drawing.Bitmap 图片处理 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("图片处理", resourceCulture));

        internal static System.Drawing.Bitmap 在线商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("在线商品", resourceCulture));

        internal static System.Drawing.Bitmap 多店铺 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("多店铺", resourceCulture));

        internal static System.Drawing.Bitmap 天猫 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("天猫", resourceCulture));

        internal static System.Drawing.Bitmap 定时 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("定时", resourceCulture));

        internal static System.Drawing.Bitmap 客服 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("客服", resourceCulture));

        internal static System.Drawing.Bitmap 导出商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("导出商品", resourceCulture));

        internal static System.Drawing.Bitmap 导出商品选中 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("导出商品选中", resourceCulture));

        internal static System.Drawing.Bitmap 导出图片 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("导出图片", resourceCulture));

        internal static System.Drawing.Bitmap 展开详情 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("展开详情", resourceCulture));

        internal static System.Drawing.Bitmap 库存 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("库存", resourceCulture));

        internal static System.Drawing.Bitmap 店铺列表 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("店铺列表", resourceCulture));

        internal static System.Drawing.Bitmap 店铺配置 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("店铺配置", resourceCulture));

        internal static System.Drawing.Bitmap 微店 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("微店", resourceCulture));

        internal static System.Drawing.Bitmap 快手店铺名称 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("快手店铺名称", resourceCulture));

        internal static System.Drawing.Bitmap 批量上下架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量上下架", resourceCulture));

        internal static System.Drawing.Bitmap 批量上架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量上架", resourceCulture));

        internal static System.Drawing.Bitmap 批量下架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量下架", resourceCulture));

        internal static System.Drawing.Bitmap 批量修改运费模板 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量修改运费模板", resourceCulture));

        internal static System.Drawing.Bitmap 批量删除 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量删除", resourceCulture));

        internal static System.Drawing.Bitmap 批量预售 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量预售", resourceCulture));

        internal static System.Drawing.Bitmap 抖音 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("抖音", resourceCulture));

        internal static System.Drawing.Bitmap 折扣券 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("折扣券", resourceCulture));

        internal static System.Drawing.Bitmap 报告审核 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("报告审核", resourceCulture));

        internal static System.Drawing.Bitmap 按钮 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("按钮", resourceCulture));

        internal static System.Drawing.Bitmap 按钮背景 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("按钮背景", resourceCulture));

        internal static System.Drawing.Bitmap 搜款 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("搜款", resourceCulture));

        internal static System.Drawing.Bitmap 数据飙升 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("数据飙升", resourceCulture));

        internal static System.Drawing.Bitmap 日志 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("日志", resourceCulture));

        internal static System.Drawing.Bitmap 更多 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("更多", resourceCulture));

        internal static System.Drawing.Bitmap 淘宝 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("淘宝", resourceCulture));

        internal static System.Drawing.Bitmap 添加图片 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("添加图片", resourceCulture));

        internal static System.Drawing.Bitmap 清理 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("清理", resourceCulture));

        internal static System.Drawing.Bitmap 清空草稿箱 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("清空草稿箱", resourceCulture));

        internal static System.Drawing.Bitmap 热词热度 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("热词热度", resourceCulture));

        internal static System.Drawing.Bitmap 热销 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("热销", resourceCulture));

        internal static System.Drawing.Bitmap 生成视频 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("生成视频", resourceCulture));

        internal static System.Drawing.Bitmap 直通车 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("直通车", resourceCulture));

        internal static System.Drawing.Bitmap 直通车商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("直通车商品", resourceCulture));

        internal static System.Drawing.Bitmap 直通车店铺 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("直通车店铺", resourceCulture));

        internal static System.Drawing.Bitmap 草稿箱 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("草稿箱", resourceCulture));

        internal static System.Drawing.Bitmap 蓝海 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("蓝海", resourceCulture));

        internal static System.Drawing.Bitmap 行业_数据 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("行业_数据", resourceCulture));

        internal static System.Drawing.Bitmap 行业总览 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("行业总览", resourceCulture));

        internal static System.Drawing.Bitmap 补全属性 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("补全属性", resourceCulture));

        internal static System.Drawing.Bitmap 表格_预设运价 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("表格_预设运价", resourceCulture));

        internal static System.Drawing.Bitmap 迁移 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("迁移", resourceCulture));

        internal static System.Drawing.Bitmap 迁移计划 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("迁移计划", resourceCulture));

        internal static System.Drawing.Bitmap 过滤重名商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("过滤重名商品", resourceCulture));

        internal static System.Drawing.Bitmap 运费模板 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("运费模板", resourceCulture));

        internal static System.Drawing.Bitmap 进入店铺 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("进入店铺", resourceCulture));

        internal static System.Drawing.Bitmap 销售额 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("销售额", resourceCulture));

        internal static System.Drawing.Bitmap 销量 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("销量", resourceCulture));

        internal static System.Drawing.Bitmap 阿里巴巴 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("阿里巴巴", resourceCulture));

        internal static System.Drawing.Bitmap 阿里巴巴1 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("阿里巴巴1", resourceCulture));

        internal static System.Drawing.Bitmap 预售项目 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("预售项目", resourceCulture));
    

        internal static System.Drawing.Bitmap ButtonBackground =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("ButtonBackground", resourceCulture));

        internal static System.Drawing.Bitmap btnBackground =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("btnBackground", resourceCulture));

        internal static System.Drawing.Bitmap deleteRecord =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("deleteRecord", resourceCulture));

        internal static System.Drawing.Bitmap 一健补全属性 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("一健补全属性", resourceCulture));

        internal static System.Drawing.Bitmap 上传到上架 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("上传到上架", resourceCulture));

        internal static System.Drawing.Bitmap 上传到多店 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("上传到多店", resourceCulture));

        internal static System.Drawing.Bitmap 删除记录 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("删除记录", resourceCulture));

        internal static System.Drawing.Bitmap 加入草稿箱 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("加入草稿箱", resourceCulture));

        internal static System.Drawing.Bitmap 商品迁移 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("商品迁移", resourceCulture));

        internal static System.Drawing.Bitmap 微信客服 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("微信客服", resourceCulture));

        internal static System.Drawing.Bitmap 快速审核 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("快速审核", resourceCulture));

        internal static System.Drawing.Bitmap 批量修改属性 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量修改属性", resourceCulture));

        internal static System.Drawing.Bitmap 批量删除商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量删除商品", resourceCulture));

        internal static System.Drawing.Bitmap 批量预售商品 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("批量预售商品", resourceCulture));

        internal static System.Drawing.Bitmap 整店修改 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("整店修改", resourceCulture));

        internal static System.Drawing.Bitmap 斐乐色 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("斐乐色", resourceCulture));

        internal static System.Drawing.Bitmap 更多批量修改 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("更多批量修改", resourceCulture));

        internal static System.Drawing.Bitmap 类目迁移 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("类目迁移", resourceCulture));

        internal static System.Drawing.Bitmap 配置店铺 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("配置店铺", resourceCulture));

        internal static System.Drawing.Bitmap 橘黄色按钮 =>
            ((System.Drawing.Bitmap) ResourceManager.GetObject("橘黄色按钮", resourceCulture));
    }
}
