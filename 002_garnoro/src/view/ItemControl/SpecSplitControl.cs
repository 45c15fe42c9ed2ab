/*
 * Shows one spec name with one checkbox per spec value. SetSpecDetail rebuilds the checkboxes,
 * each carrying its PddGoodResponseSpec in Tag. GetCheckedPddGoodResponseSpecs later splits them
 * by checked state into a kept list and a deleted list.
 */
using PDDSDK.Response;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public partial class SpecSplitControl : UserControl
    {
        public SpecSplitControl()
        {
            InitializeComponent();
        }

        public void SetSpecName(string specName)
        {
            this.lblSpecName.Text = specName;
        }

        public void SetSpecDetail(List<PddGoodResponseSpec> pddGoodResponseSpecs, IList<PddGoodResponseSpec> DeleSpecList = null)
        {
            // Clearing first makes repeated calls replace the boxes instead of appending, and also
            // removes the checkBox1 placed by the designer.
            this.flpDetailSpec.Controls.Clear();
            foreach (var pddGoodResponseSpec in pddGoodResponseSpecs)
            {
                CheckBox cb = new CheckBox();
                cb.AutoSize = true;
                cb.Text = pddGoodResponseSpec.spec_name;
                cb.Checked = true;
                cb.Tag = pddGoodResponseSpec;
                // Matching uses spec_id only. For example, a spec with id 5 starts unchecked if
                // any DeleSpecList entry has id 5, even when the other fields differ.
                if (DeleSpecList != null && DeleSpecList.FirstOrDefault(p => p.spec_id == pddGoodResponseSpec.spec_id) != null)//用于过滤系统自动匹配要删除的规格项目
                    cb.Checked = false;
                flpDetailSpec.Controls.Add(cb);
            }
        }

        public IList<PddGoodResponseSpec> GetCheckedPddGoodResponseSpecs(out IList<PddGoodResponseSpec> deleteSpecsList)
        {
            deleteSpecsList = new List<PddGoodResponseSpec>();
            List<PddGoodResponseSpec> result = new List<PddGoodResponseSpec>();

            // Controls that are not checkboxes, or whose Tag is not a spec, are skipped. Both
            // lists keep the on-screen order of the boxes.
            foreach (var control in this.flpDetailSpec.Controls)
            {
                var cb = control as CheckBox;
                if (cb != null)
                {
                    if (cb.Checked)
                    {
                        var pddGoodResponseSpec = cb.Tag as PddGoodResponseSpec;
                        if (pddGoodResponseSpec != null)
                            result.Add(pddGoodResponseSpec);
                    }
                    else
                    {
                        var pddGoodResponseSpec = cb.Tag as PddGoodResponseSpec;
                        if (pddGoodResponseSpec != null)
                            deleteSpecsList.Add(pddGoodResponseSpec);
                    }
                }
            }
            return result;
        }
    }
}
