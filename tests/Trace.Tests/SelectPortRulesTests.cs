using System.Linq;
using System.Windows.Forms;
using Xunit;

using iValidator.Core.Informatica;

namespace iValidator.Trace.Tests
{
    /// <summary>
    /// The ports frmSelectPort offers on the test export's mapping, made as usrTraceField makes it.
    /// </summary>
    public class SelectPortRulesTests
    {
        [Theory]
        // connectors followed
        [InlineData("SQ_ORDERS", "CUSTOMER_ID", true, "EXP_ORDERS.CUSTOMER_ID")]
        [InlineData("ORDER_SUMMARY", "CUSTOMER_NAME", false, "LKP_CUSTOMER.CUSTOMER_NAME")]
        // expression: outputs and variables using the input, and what an output uses
        [InlineData("EXP_ORDERS", "ORDER_AMOUNT", true, "EXP_ORDERS.V_TAX EXP_ORDERS.NET_AMOUNT")]
        [InlineData("EXP_ORDERS", "NET_AMOUNT", false, "EXP_ORDERS.ORDER_AMOUNT EXP_ORDERS.V_TAX")]
        // lookup: the output whose REF_FIELD is the input, and back
        [InlineData("LKP_CUSTOMER", "IN_CUSTOMER_ID", true, "LKP_CUSTOMER.CUSTOMER_NAME")]
        [InlineData("LKP_CUSTOMER", "CUSTOMER_NAME", false, "LKP_CUSTOMER.IN_CUSTOMER_ID")]
        // aggregator: every output for an input, every input for an output
        [InlineData("AGG_BY_CUSTOMER", "AMOUNT", true, "AGG_BY_CUSTOMER.CUSTOMER_ID AGG_BY_CUSTOMER.TOTAL_AMOUNT AGG_BY_CUSTOMER.ORDER_COUNT")]
        [InlineData("AGG_BY_CUSTOMER", "TOTAL_AMOUNT", false, "AGG_BY_CUSTOMER.CUSTOMER_ID AGG_BY_CUSTOMER.AMOUNT")]
        // a source qualifier offers none of its own ports
        [InlineData("SQ_ORDERS", "ORDER_DATE", true, "")]
        public void OffersThePortsTheRulesName(string instance, string field, bool isForward, string expected)
        {
            TestUi.Run(() =>
            {
                using (frmSelectPort frm = Open(instance, field, isForward))
                {
                    Assert.Equal(expected, Offered(frm));
                }
            });
        }

        [Fact]
        public void ShowAllPortsAndTheDirectionSwitchRebuildTheList()
        {
            TestUi.Run(() =>
            {
                using (frmSelectPort frm = Open("SQ_ORDERS", "ORDER_DATE", true))
                {
                    TestUi.Get<CheckBox>(frm, "chkShowAllPorts").Checked = true;
                    Assert.Equal("SQ_ORDERS.ORDER_ID SQ_ORDERS.CUSTOMER_ID SQ_ORDERS.ORDER_AMOUNT", Offered(frm));
                }
                using (frmSelectPort frm = Open("LKP_CUSTOMER", "IN_CUSTOMER_ID", true))
                {
                    TestUi.Get<RadioButton>(frm, "rbtnTraceBackward").Checked = true;
                    Assert.False(frm.usrIsTraceForward);
                    Assert.Equal("AGG_BY_CUSTOMER.CUSTOMER_ID", Offered(frm));
                }
            });
        }

        [Fact]
        public void AutoCompleteAcceptsTheFirstLinkedPortWhenShown()
        {
            TestUi.Run(() =>
            {
                using (frmSelectPort frm = Open("EXP_ORDERS", "ORDER_AMOUNT", true, true))
                {
                    TestUi.Click(frm, "Handle_frmSelectPort_Shown");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal("<EXP_ORDERS.V_TAX>", frm.usrSelectedInstanceFields.Single().Key);
                }
            });
        }

        private static frmSelectPort Open(string instance, string field, bool isForward, bool isAutoComplete = false)
        {
            clsInfMapping map = new clsInfFile(TestUi.ExportFile).Repositories["REP_DEV"].Folders["SALES"].Mappings["M_LOAD_ORDERS"];
            clsInfInstance ins = map.Instances[instance];
            return new frmSelectPort(new clsInstanceField(ins, ins.Fields[field]), isForward, isAutoComplete);
        }

        /// <summary>
        /// Checks every port the tree offers and returns what the dialog then hands back, as
        /// "INSTANCE.FIELD" keys.
        /// </summary>
        private static string Offered(frmSelectPort frm)
        {
            foreach (TreeNode instanceNode in TestUi.Get<TreeView>(frm, "tvwPorts").Nodes)
            {
                foreach (TreeNode portNode in instanceNode.Nodes) { portNode.Checked = true; }
            }
            return string.Join(" ", frm.usrSelectedInstanceFields.Select(f => f.Key.Trim('<', '>')));
        }
    }
}
