/*
 * Plain strings for prefix, suffix, find and replace text and CutNameFromStr, plus the two boolean
 * flags ckbCut30 and ckbCut500; nothing here applies them.
 */
namespace garnoro.entity
{
    public class UpdateItemNameSettingEntity
    {
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string FindText { get; set; }
        public string ReplaceText { get; set; }
        public bool ckbCut30 { get; set; }
        public bool ckbCut500 { get; set; }
        public string CutNameFromStr { get; set; }
    }
}
