/*
 * Checks that clsUtility.IsFieldReferencedInExpression matches a field only as a whole name, in
 * any case, outside string literals and -- comments, and that clsAppSettings holds a write back
 * while IsImmediateExecute is false and writes the settings file once it is true again.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

using iValidator.Core;

namespace iValidator.Trace.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ExpressionReferencesAreWholeNamesOutsideLiteralsAndComments()
        {
            Assert.True(clsUtility.IsFieldReferencedInExpression("IIF(ISNULL(AMOUNT), 0, AMOUNT * RATE)", "RATE"));
            Assert.True(clsUtility.IsFieldReferencedInExpression("amount * 2", "AMOUNT"));
            // AMOUNT_TOTAL holds AMOUNT only as a prefix, so a whole-name match must reject it.
            Assert.False(clsUtility.IsFieldReferencedInExpression("AMOUNT_TOTAL + 1", "AMOUNT"));
            Assert.False(clsUtility.IsFieldReferencedInExpression("CONCAT('AMOUNT', NAME)", "AMOUNT"));
            // The -- comment runs to the newline, so the AMOUNT inside it is no reference.
            Assert.False(clsUtility.IsFieldReferencedInExpression("NAME -- AMOUNT was here\n|| 'x'", "AMOUNT"));
            Assert.False(clsUtility.IsFieldReferencedInExpression(string.Empty, "AMOUNT"));
        }

        [Fact]
        public void DeferredSettingReachesTheFileOnlyWhenImmediateExecuteIsBack()
        {
            string file = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PortTrace"), "settings.config");
            clsAppSettings.Initialize();
            // Writing 700 first, while writes are immediate, clears any 777 left by an earlier
            // run, so the DoesNotContain check below can only pass because the write was held
            // back.
            clsAppSettings.Form_frmSelectInstancePorts_Width = 700;

            clsAppSettings.IsImmediateExecute = false;
            clsAppSettings.Form_frmSelectInstancePorts_Width = 777;
            Assert.DoesNotContain(">777<", File.ReadAllText(file));

            clsAppSettings.IsImmediateExecute = true;
            Assert.Contains(">777<", File.ReadAllText(file));
            clsAppSettings.Initialize();
            Assert.Equal(777, clsAppSettings.Form_frmSelectInstancePorts_Width);
            // Puts 700 back so the next run starts from the same file.
            clsAppSettings.Form_frmSelectInstancePorts_Width = 700;
        }
    }
}
