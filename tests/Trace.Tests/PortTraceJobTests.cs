/*
 * Drives the port trace program through the main window's own event handlers, which TestUi calls
 * by name, against the test export. Each DialogScript lists one action per dialog the job is
 * expected to open, and its Seen list keeps the dialogs' texts for later checks. After a job, the
 * tests look up shapes on the drawing page by name: a field shape is named "<INSTANCE.FIELD>" and
 * a connector joins the names of its two fields with "|". Each test gets a fresh main window from
 * WithMainWindow, which closes it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using AxMicrosoft.Office.Interop.VisOcx;
using Microsoft.Office.Interop.Visio;
using iValidator.Core;
using iValidator.Core.Informatica;

namespace iValidator.Trace.Tests
{
    /// <summary>
    /// The program's jobs, through the main window's own handlers on the test export.
    /// </summary>
    public class PortTraceJobTests
    {
        #region Helpers

        /// <summary>
        /// Runs the body on the UI side through TestUi.Run and closes the main window afterwards,
        /// unless the body already closed it, as the exit test does.
        /// </summary>
        private static void WithMainWindow(Action<frmPortTrace> body)
        {
            TestUi.Run(() =>
            {
                frmPortTrace frm = TestUi.StartMainWindow();
                // The finally block closes the window even when an assertion in the body throws.
                try { body(frm); }
                finally { if (!frm.IsDisposed) { TestUi.CloseMainWindow(frm); } }
            });
        }

        /// <summary>
        /// Walks the whole tree depth-first, each node before its children, so a lookup can match a
        /// node at any depth.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes)) { yield return child; }
            }
        }

        /// <summary>
        /// Selects the mapping node named name and presses OK; Name is compared with ==, so the
        /// casing has to match the tree's mapping name exactly, for example "m_load_orders".
        /// </summary>
        internal static Action<Form> ChooseMapping(string name)
        {
            return f =>
            {
                TreeView tvw = TestUi.Get<TreeView>(f, "tvwObjects");
                tvw.SelectedNode = Nodes(tvw.Nodes).First(n => n.Tag is clsInfMapping && ((clsInfMapping)n.Tag).Name == name);
                TestUi.Click(f, "Handle_btnOK_Click");
            };
        }

        /// <summary>
        /// Selects the instance node, then ticks exactly the listed ports and unticks all others,
        /// so a port already ticked by the dialog is unticked when it is not named.
        /// </summary>
        internal static Action<Form> ChoosePorts(string instance, params string[] ports)
        {
            return f =>
            {
                TreeView tvw = TestUi.Get<TreeView>(f, "tvwInstances");
                tvw.SelectedNode = Nodes(tvw.Nodes).First(n => n.Tag is clsInfInstance && ((clsInfInstance)n.Tag).Name == instance);
                // The list is read after the selection, when it holds the ports of the instance
                // just selected.
                foreach (ListViewItem item in TestUi.Get<ListView>(f, "lvwInstancePorts").Items)
                {
                    item.Checked = ports.Contains(((clsInfField)item.Tag).Name);
                }
                TestUi.Click(f, "Handle_btnOK_Click");
            };
        }

        /// <summary>
        /// Ticks only port nodes whose field name is listed; grouping nodes, whose tag is no
        /// clsInstanceField, are always unticked.
        /// </summary>
        private static Action<Form> CheckPorts(params string[] ports)
        {
            return f =>
            {
                foreach (TreeNode node in Nodes(TestUi.Get<TreeView>(f, "tvwPorts").Nodes))
                {
                    node.Checked = node.Tag is clsInstanceField && ports.Contains(((clsInstanceField)node.Tag).Field.Name);
                }
                TestUi.Click(f, "Handle_btnOK_Click");
            };
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result, which is how a message
        /// box or question is answered.
        /// </summary>
        private static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>
        /// Scripts the object dialog and the ports dialog and starts a new diagram from the test
        /// export, always on mapping m_load_orders.
        /// </summary>
        private static void NewDiagram(frmPortTrace frm, string instance, params string[] ports)
        {
            using (new DialogScript(ChooseMapping("m_load_orders"), ChoosePorts(instance, ports)))
            {
                TestUi.Call(frm, "usrInitiateNewDiagram", TestUi.ExportFile);
            }
        }

        private static Page PageOf(frmPortTrace frm)
        {
            return TestUi.Get<Page>(frm, "_visPage");
        }

        /// <summary>
        /// Returns null when no shape has that name, which the delete test relies on for its
        /// Assert.Null checks.
        /// </summary>
        private static Shape Find(frmPortTrace frm, string name)
        {
            return PageOf(frm).Shapes.Cast<Shape>().FirstOrDefault(s => s.Name == name);
        }

        /// <summary>
        /// Names are sorted, so comparisons do not depend on the order in which shapes were drawn.
        /// </summary>
        private static List<string> ShapeNames(frmPortTrace frm)
        {
            return PageOf(frm).Shapes.Cast<Shape>().Select(s => s.Name).OrderBy(n => n).ToList();
        }

        private static double Cell(Shape shape, string cell)
        {
            // ResultIU gives the cell's value in internal units, inches for PinX, PinY and Height.
            return shape.get_CellsU(cell).ResultIU;
        }

        /// <summary>
        /// A left click on the drawing control at the shape's pin, as the user selects it.
        /// </summary>
        private static void ClickOn(frmPortTrace frm, Shape shape)
        {
            AxDrawingControl control = TestUi.Get<AxDrawingControl>(frm, "axPortTrace");
            // PageToClient turns the shape's pin, in page inches, into client pixels, so the
            // mouse-down lands where the shape is drawn and selects it as a user's click would.
            Point point = control.PageToClient(Cell(shape, "PinX"), Cell(shape, "PinY"));
            TestUi.Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        /// <summary>
        /// Selects the from shape by a click, then runs the forward or backward trace command with
        /// only the listed ports ticked in its ports dialog.
        /// </summary>
        private static void Trace(frmPortTrace frm, string from, bool isForward, params string[] ports)
        {
            ClickOn(frm, Find(frm, from));
            using (new DialogScript(CheckPorts(ports)))
            {
                TestUi.Click(frm, isForward ? "Handle_tsmiEditTraceForward_Click" : "Handle_tsmiEditTraceBackward_Click");
            }
        }

        private static string TempFile(string name)
        {
            // A fixed folder under the system temp folder keeps the test files together.
            string folder = Path.Combine(Path.GetTempPath(), "PortTraceTests");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, name);
            // File.Delete does not throw when the file is absent; deleting first means File.Exists
            // after a save proves that save wrote it.
            File.Delete(file);
            return file;
        }

        /// <summary>
        /// Shape names of the fields the tests draw or trace to, in the "&lt;INSTANCE.FIELD&gt;"
        /// form.
        /// </summary>
        private const string NET = "<EXP_ORDERS.NET_AMOUNT>";
        private const string CUST = "<EXP_ORDERS.CUSTOMER_ID>";
        private const string MPLT_IN = "<MPLT_CLEAN_AMOUNT.AMOUNT_IN>";
        private const string AGG_CUST = "<AGG_BY_CUSTOMER.CUSTOMER_ID>";
        private const string TGT_CUST = "<ORDER_SUMMARY.CUSTOMER_ID>";

        #endregion Helpers

        [Fact]
        public void StartShowsTheMainWindowWithTheStencilOpen()
        {
            WithMainWindow(frm =>
            {
                Assert.True(frm.Visible);
                Assert.Equal("iValidator Port Trace", frm.Text);
                Document stencil = TestUi.Get<Document>(frm, "_visStencil");
                // The stencil the window keeps must be the very document that the Visio Documents
                // collection holds under the stencil's file name.
                Assert.Same(stencil, TestUi.Get<Microsoft.Office.Interop.Visio.Application>(frm, "_visApp").Documents[TestUi.Get<string>(frm, "_vssFile")]);
                foreach (string master in new[] { "Title", "InstanceField", "ConnectorNS" })
                {
                    Assert.Equal(master, stencil.Masters[master].Name);
                }
            });
        }

        [Fact]
        public void NewFromXmlDrawsTheTitleAndAFieldPerCheckedPort()
        {
            WithMainWindow(frm =>
            {
                // Choosing the folder node and pressing OK must leave DialogResult at None, so the
                // object dialog stays open until a mapping is chosen.
                Action<Form> folderFirst = f =>
                {
                    TreeView tvw = TestUi.Get<TreeView>(f, "tvwObjects");
                    tvw.SelectedNode = Nodes(tvw.Nodes).First(n => n.Text == "SALES");
                    TestUi.Click(f, "Handle_btnOK_Click");
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    ChooseMapping("m_load_orders")(f);
                };
                using (new DialogScript(folderFirst, ChoosePorts("EXP_ORDERS", "NET_AMOUNT", "CUSTOMER_ID")))
                {
                    TestUi.Call(frm, "usrInitiateNewDiagram", TestUi.ExportFile);
                }

                // Three shapes: the title plus one field for each of the two ticked ports; Shapes
                // is 1-based, so Shapes[1] is the first shape drawn.
                Assert.Equal(3, PageOf(frm).Shapes.Count);
                Assert.Equal("Title", PageOf(frm).Shapes[1].Master.Name);
                Shape field = Find(frm, NET);
                // Keys are stored as quoted string formulas in the field shape's custom
                // properties.
                Assert.Equal("\"EXP_ORDERS\"", field.get_CellsU("Prop.InstanceKey").Formula);
                Assert.Equal("\"NET_AMOUNT\"", field.get_CellsU("Prop.FieldKey").Formula);
                Assert.NotNull(Find(frm, CUST));
                // The diagram document keeps the mapping's name in its solution XML, from which a
                // reopened diagram can find its mapping again.
                Assert.Contains("m_load_orders", TestUi.Get<Document>(frm, "_visDoc").get_SolutionXMLElement("iValidatorPortTrace"));
            });
        }

        [Fact]
        public void NewFromRepositoryExportsTheChosenMappingThroughPmrep()
        {
            WithMainWindow(frm =>
            {
                // The path is restored in the finally block below so the other tests keep their
                // own pmrep setting.
                string pmrepPath = clsAppSettings.Application_PmrepPath;
                // Five ".." steps climb from the test output folder (net48, Debug, bin,
                // Trace.Tests, tests) to the root, from where the pmrep program's own build output
                // is reached.
                clsAppSettings.Application_PmrepPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "..", "..", "..", "..", "..", "stubs", "pmrep", "bin", "Debug", "net48", "pmrep.exe"));
                Action<Form> connectAndChoose = f =>
                {
                    // Connecting to NOPE first fails because the store holds no NOPE.xml; the
                    // repository dialog must stay visible so the second connect can be tried.
                    TestUi.Get<TextBox>(f, "txtRepository").Text = "NOPE";
                    TestUi.Click(f, "Handle_btnConnect_Click");
                    Assert.True(f.Visible);
                    TestUi.Get<TextBox>(f, "txtRepository").Text = "REP_DEV";
                    TestUi.Click(f, "Handle_btnConnect_Click");
                    TestUi.Get<ListBox>(f, "lstFolders").SelectedItem = "SALES";
                    TestUi.Get<ListView>(f, "lvwObjects").Items.Cast<ListViewItem>().First(i => i.Text == "m_LOAD_CUSTOMER").Selected = true;
                    TestUi.Click(f, "Handle_btnOK_Click");
                };
                try
                {
                    // Order of dialogs: the repository dialog, the failure message raised from
                    // inside it and answered with OK, then the object and ports dialogs on the
                    // exported file.
                    using (DialogScript script = new DialogScript(connectAndChoose, Answer(DialogResult.OK),
                        ChooseMapping("m_LOAD_CUSTOMER"), ChoosePorts("DW_CUSTOMER", "CUSTOMER_ID")))
                    {
                        TestUi.Click(frm, "Handle_tsmiFileNewInformatica_Click");
                        // Seen[1] is the failure message, the second dialog met, and carries
                        // pmrep's own reason for refusing NOPE.
                        Assert.Contains("[NOPE]: the repository does not exist", script.Seen[1]);
                    }
                }
                finally
                {
                    clsAppSettings.Application_PmrepPath = pmrepPath;
                }
                Assert.NotNull(Find(frm, "<DW_CUSTOMER.CUSTOMER_ID>"));
                // The mapping name may appear in either the window title or the text of the title
                // shape's first sub-shape; the check accepts both.
                Assert.Contains("m_LOAD_CUSTOMER", frm.Text + PageOf(frm).Shapes[1].Shapes[1].Text);
            });
        }

        [Fact]
        public void AddFieldsSkipsPortsAlreadyOnThePage()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                // NET_AMOUNT is already on the page, so only CUSTOMER_ID is expected to be added.
                using (new DialogScript(ChoosePorts("EXP_ORDERS", "NET_AMOUNT", "CUSTOMER_ID")))
                {
                    TestUi.Click(frm, "Handle_tsbVisioAddField_Click");
                }
                // Sorted, "<EXP_ORDERS.CUSTOMER_ID>" comes before "<EXP_ORDERS.NET_AMOUNT>"
                // because C sorts before N.
                Assert.Equal(new[] { CUST, NET }, ShapeNames(frm).Where(n => n.StartsWith("<EXP")));
                // Three shapes: the title and the two fields, with no second NET_AMOUNT.
                Assert.Equal(3, PageOf(frm).Shapes.Count);
            });
        }

        [Fact]
        public void TraceForwardAndBackwardThroughTheDrawingControl()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                // A forward trace draws the target field and a connector named "<from>|<to>".
                Trace(frm, NET, true, "AMOUNT_IN");
                Assert.NotNull(Find(frm, MPLT_IN));
                Assert.NotNull(Find(frm, NET + "|" + MPLT_IN));

                ClickOn(frm, Find(frm, MPLT_IN));
                List<string> offered = null;
                Action<Form> look = f =>
                {
                    // Collects the port keys the backward trace offers for MPLT_IN, then cancels
                    // so the page is left as it is.
                    offered = Nodes(TestUi.Get<TreeView>(f, "tvwPorts").Nodes).Where(n => n.Tag is clsInstanceField)
                        .Select(n => ((clsInstanceField)n.Tag).Key).ToList();
                    f.DialogResult = DialogResult.Cancel;
                };
                using (new DialogScript(look)) { TestUi.Click(frm, "Handle_tsmiEditTraceBackward_Click"); }
                // Only NET_AMOUNT feeds AMOUNT_IN, so it is the single port offered.
                Assert.Equal(new[] { NET }, offered);

                // a double click on a port that is not ticked takes that port
                ClickOn(frm, Find(frm, NET));
                Action<Form> doubleClick = f =>
                {
                    TreeView tvw = TestUi.Get<TreeView>(f, "tvwPorts");
                    // The last field node offered when tracing back from NET_AMOUNT is V_TAX,
                    // which the double click picks and which the dialog must accept with OK.
                    tvw.SelectedNode = Nodes(tvw.Nodes).Last(n => n.Tag is clsInstanceField);
                    TestUi.Click(f, "Handle_tvwPorts_DoubleClick");
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                };
                using (new DialogScript(doubleClick)) { TestUi.Click(frm, "Handle_tsmiEditTraceBackward_Click"); }
                Assert.NotNull(Find(frm, "<EXP_ORDERS.V_TAX>|" + NET));

                int count = PageOf(frm).Shapes.Count;
                // Shapes[1] is the title, which is no field, so the trace must refuse it with a
                // message.
                ClickOn(frm, PageOf(frm).Shapes[1]);
                using (DialogScript script = new DialogScript(Answer(DialogResult.OK)))
                {
                    TestUi.Click(frm, "Handle_tsmiEditTraceForward_Click");
                    // Pending window messages are run first, so the message box the command leads
                    // to has been met before Seen is read.
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Contains("not a field", script.Seen[0]);
                }
                // The refused trace must not add any shape.
                Assert.Equal(count, PageOf(frm).Shapes.Count);
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedFieldAndItsLooseConnector()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT", "CUSTOMER_ID");
                Trace(frm, NET, true, "AMOUNT_IN");
                ClickOn(frm, Find(frm, MPLT_IN));
                // Yes answers the delete question; the traced field and its connector, now loose
                // at one end, both go, while the fields it did not touch stay.
                using (new DialogScript(Answer(DialogResult.Yes)))
                {
                    TestUi.Click(frm, "Handle_tsmiEditDelete_Click");
                }
                Assert.Null(Find(frm, MPLT_IN));
                Assert.Null(Find(frm, NET + "|" + MPLT_IN));
                Assert.NotNull(Find(frm, NET));
                Assert.NotNull(Find(frm, CUST));
            });
        }

        [Fact]
        public void SaveAsThenOpenGivesBackTheTraceAndItsMapping()
        {
            WithMainWindow(frm =>
            {
                string file = TempFile("trace.vsd");
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                Trace(frm, NET, true, "AMOUNT_IN");
                List<string> names = ShapeNames(frm);
                using (new DialogScript(f => TestUi.AnswerFile(f, file)))
                {
                    TestUi.Click(frm, "Handle_tsmiFileSaveAs_Click");
                }
                Assert.True(File.Exists(file));
                // Saving records the file's folder as the folder for the next diagram dialog.
                Assert.Equal(Path.GetDirectoryName(file), clsAppSettings.Application_DiagramFolder);

                // No answers the question raised before the current diagram is replaced, then the
                // file dialog gets the saved file.
                using (new DialogScript(Answer(DialogResult.No), f => TestUi.AnswerFile(f, file)))
                {
                    TestUi.Click(frm, "Handle_tsmiFileOpen_Click");
                }
                Assert.Equal(names, ShapeNames(frm));
                // One connector glued at both ends gives two connects.
                Assert.Equal(2, PageOf(frm).Connects.Count);
                // Tracing back from the reopened MPLT_IN needs the mapping rebuilt from the saved
                // drawing; since NET_AMOUNT and its connector already exist, no shape is added.
                Trace(frm, MPLT_IN, false, "NET_AMOUNT");
                Assert.Equal(names, ShapeNames(frm));
            });
        }

        [Fact]
        public void SaveOverAFileChangedOnDiskAsksFirst()
        {
            WithMainWindow(frm =>
            {
                string file = TempFile("changed.vsd");
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                using (new DialogScript(f => TestUi.AnswerFile(f, file)))
                {
                    TestUi.Click(frm, "Handle_tsmiFileSaveAs_Click");
                }
                File.WriteAllText(file, "changed elsewhere");
                // A write time a minute ahead is later than the time the save recorded, even on a
                // coarse file clock, so the file counts as changed on disk.
                File.SetLastWriteTime(file, DateTime.Now.AddMinutes(1));
                using (DialogScript script = new DialogScript(Answer(DialogResult.No)))
                {
                    // No answers the warning about the external change, so the save must be
                    // abandoned.
                    TestUi.Click(frm, "Handle_tsmiFileSave_Click");
                    Assert.Contains("externally modified", script.Seen[0]);
                }
                // The file still holds the outside text, proving nothing was written over it.
                Assert.Equal("changed elsewhere", File.ReadAllText(file));
            });
        }

        [Fact]
        public void OpenRefusesADrawingThatIsNotATrace()
        {
            WithMainWindow(frm =>
            {
                string file = TempFile("plain.vsd");
                // A separate Visio application saves a plain drawing with no trace data in it.
                Microsoft.Office.Interop.Visio.Application visio = new Microsoft.Office.Interop.Visio.Application();
                visio.NewWindow().Document.SaveAs(file);
                using (DialogScript script = new DialogScript(f => TestUi.AnswerFile(f, file), Answer(DialogResult.OK)))
                {
                    TestUi.Click(frm, "Handle_tsmiFileOpen_Click");
                    System.Windows.Forms.Application.DoEvents();
                    // Seen[0] is the file dialog; Seen[1] is the refusal message.
                    Assert.Contains("is not a iValidator Port Trace Diagram", script.Seen[1]);
                }
                // After the refusal the window must not treat anything as an open trace diagram.
                Assert.False(TestUi.Get<bool>(frm, "_isVisioDiagram"));
            });
        }

        [Fact]
        public void ViewCommandsZoomTheDrawing()
        {
            WithMainWindow(frm =>
            {
                Window window = TestUi.Get<Window>(frm, "_visWin");
                TestUi.Click(frm, "Handle_tsmiViewWholePage_Click");
                // Whole page sets the zoom that fits the page in the view; in and out are measured
                // against it.
                double whole = window.Zoom;
                TestUi.Click(frm, "Handle_tsmiViewZoomIn_Click");
                Assert.True(window.Zoom > whole);
                TestUi.Click(frm, "Handle_tsmiViewZoomOut_Click");
                TestUi.Click(frm, "Handle_tsmiViewZoomOut_Click");
                // One step in and two out end below the whole-page zoom when in and out use
                // reciprocal factors, for example whole / 1.25.
                Assert.True(window.Zoom < whole);
            });
        }

        [Fact]
        public void LayoutPlacesTracedFieldsBelowTheirStart()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT", "CUSTOMER_ID");
                Trace(frm, NET, true, "AMOUNT_IN");
                // Without layout, a traced field is expected lower on the page than its start
                // field (smaller PinY, since Y runs up).
                Assert.True(Cell(Find(frm, MPLT_IN), "PinY") < Cell(Find(frm, NET), "PinY"));

                TestUi.Click(frm, "Handle_tsbVisioAutoLayout_Click");
                Trace(frm, CUST, true, "CUSTOMER_ID");
                Shape start = Find(frm, CUST);
                Shape traced = Find(frm, AGG_CUST);
                Assert.Equal(Cell(start, "PinX"), Cell(traced, "PinX"));
                // After the auto-layout button, the traced field is placed straight below its
                // start, half an inch under its height: a start at PinY 8 with height 0.25 puts
                // the traced field at 7.25; compared to six decimals.
                Assert.Equal(Cell(start, "PinY") - Cell(start, "Height") - .5, Cell(traced, "PinY"), 6);

                TestUi.Click(frm, "Handle_tsbVisioLayout_Click");
                // A full layout must keep the traced field below its start.
                Assert.True(Cell(traced, "PinY") < Cell(start, "PinY"));
            });
        }

        [Fact]
        public void UnlockOpensTheFieldTextsAndLockClosesThem()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                Shape field = Find(frm, NET);
                TestUi.Click(frm, "Handle_tsbUnlock_Click");
                // Unlocked, the field group's SelectMode is 1 and its text sub-shape's
                // LockTextEdit is 0, so the texts can be edited; its first sub-shape's line turns
                // red to show this.
                Assert.Equal(1, Cell(field, "SelectMode"));
                Assert.Equal(0, Cell(field.Shapes[2], "LockTextEdit"));
                Assert.Equal("RGB(255,0,0)", field.Shapes[1].get_CellsU("LineColor").Formula);

                TestUi.Click(frm, "Handle_tsbLock_Click");
                // Locking sets every one of those cells back: SelectMode 0, LockTextEdit 1 and a
                // black line.
                Assert.Equal(0, Cell(field, "SelectMode"));
                Assert.Equal(1, Cell(field.Shapes[2], "LockTextEdit"));
                Assert.Equal("RGB(0,0,0)", field.Shapes[1].get_CellsU("LineColor").Formula);
            });
        }

        [Fact]
        public void LeafColoursFieldsConnectedOnOneSideOnly()
        {
            WithMainWindow(frm =>
            {
                // The chain EXP_ORDERS, AGG_BY_CUSTOMER, ORDER_SUMMARY on CUSTOMER_ID gives two
                // end fields with one connector each and a middle field with two.
                NewDiagram(frm, "EXP_ORDERS", "CUSTOMER_ID");
                Trace(frm, CUST, true, "CUSTOMER_ID");
                Trace(frm, AGG_CUST, true, "CUSTOMER_ID");
                // The fill of the field's second sub-shape is what the leaf commands colour.
                Func<string, string> fill = name => Find(frm, name).Shapes[2].get_CellsU("FillForegnd").Formula;

                TestUi.Click(frm, "Handle_tsbColorLeafEntities_Click");
                // The ends are yellow and the middle field stays white; uncolouring sets the ends
                // back to white.
                Assert.Equal("RGB(255,255,0)", fill(CUST));
                Assert.Equal("RGB(255,255,255)", fill(AGG_CUST));
                Assert.Equal("RGB(255,255,0)", fill(TGT_CUST));

                TestUi.Click(frm, "Handle_tsbUncolorLeafEntities_Click");
                Assert.Equal("RGB(255,255,255)", fill(CUST));
                Assert.Equal("RGB(255,255,255)", fill(TGT_CUST));
            });
        }

        [Fact]
        public void ExitAsksToSaveThenClosesTheStencilAndTheTempFolder()
        {
            WithMainWindow(frm =>
            {
                NewDiagram(frm, "EXP_ORDERS", "NET_AMOUNT");
                string temp = clsApp.AppTempFolder;
                Documents documents = TestUi.Get<Microsoft.Office.Interop.Visio.Application>(frm, "_visApp").Documents;
                int open = documents.Count;

                // Cancel on the save question keeps the window open and the temp folder in place.
                using (new DialogScript(Answer(DialogResult.Cancel))) { TestUi.Click(frm, "Handle_tsmiFileExit_Click"); }
                Assert.False(frm.IsDisposed);
                Assert.True(Directory.Exists(temp));

                // No closes without saving; one document fewer stays open and the temp folder is
                // deleted.
                using (new DialogScript(Answer(DialogResult.No))) { frm.Close(); }
                Assert.Equal(open - 1, documents.Count);
                Assert.False(Directory.Exists(temp));
            });
        }
    }
}
