/*
 * Drives AddressVerifyFrm inside a test Excel session the way a user would. Each action sets the
 * form's boxes and clicks a button inside Ui.Answering, which takes an answer index for the
 * dialogs and returns the texts it saw. The action then waits until the form's BackgroundWorker is
 * idle. Results are checked in two ways: the TreeView is flattened into one bracketed string and
 * compared with the constants, and the text box and worksheet cells the form fills are read back.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    /// <summary>地址查询 on the AddrDataPrirelix.dll database that ships beside the add-in (src/AddrDataPrirelix.sql).</summary>
    public class AddressVerifyTests
    {
        /// <summary>
        /// The constants use the same nesting that Tree produces. Children follow their parent in
        /// square brackets and siblings are separated by commas. Beijing embeds Dongcheng, so the
        /// tests can assert a whole province or only one of its districts.
        /// </summary>
        private const string Dongcheng = "东城区[东华门街道[多福巷社区居委会,银闸社区居委会],景山街道]";
        private const string Beijing = "北京市[市辖区[" + Dongcheng + ",西城区]]";
        private const string Hebei = "河北省[石家庄市[长安区],唐山市[路南区]]";

        /// <summary>Opens the form as Ribbon1.AddrVerifyBtn_Click does and waits for its first reading.</summary>
        private static AddressVerifyFrm Open()
        {
            var f = new AddressVerifyFrm();
            // The form is shown with Excel's active window handle as its owner, as the button
            // handler does. Wait is needed because the form starts reading the database as soon as
            // it opens.
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            Wait(f);
            return f;
        }

        private static void Wait(AddressVerifyFrm f)
        {
            // Reads the private field BGWorker by reflection, so renaming that field in the form
            // breaks every test here. Each click waits on this worker before its messages are
            // returned.
            var worker = (BackgroundWorker)typeof(AddressVerifyFrm)
                .GetField("BGWorker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            Ui.PumpUntil(() => !worker.IsBusy);
        }

        /// <summary>
        /// Works recursively over the tree. A node without children adds only its text; a node A
        /// with children B and C gives "A[B,C]". An empty collection gives "", which the no-match
        /// test relies on.
        /// </summary>
        private static string Tree(TreeNodeCollection nodes) => string.Join(",", nodes.Cast<TreeNode>()
            .Select(n => n.Text + (n.Nodes.Count > 0 ? "[" + Tree(n.Nodes) + "]" : "")));

        private static string Tree(AddressVerifyFrm f) => Tree(f.Get<TreeView>("AddressTvw").Nodes);

        /// <summary>
        /// Wait runs inside the answered action, so any dialog the background read raises is
        /// answered and counted in the returned texts.
        /// </summary>
        private static string[] Click(AddressVerifyFrm f, string button, int answer = 0) =>
            Ui.Answering(() => { f.Get<Button>(button).PerformClick(); Wait(f); }, answer).ToArray();

        private static string[] Find(AddressVerifyFrm f, int level, string text)
        {
            // The index of FindStyleCbx is the tree depth to search. In these tests 0 finds
            // provinces, 1 cities, 2 districts, 3 streets and 4 communities.
            f.Get<ComboBox>("FindStyleCbx").SelectedIndex = level;
            f.Get<TextBox>("FindAddrDataTbx").Text = text;
            return Click(f, "FindAddrBtn");
        }

        /// <summary>Double-clicks the node as the mouse does: down and up on it, the second click.</summary>
        private static void DoubleClick(TreeView tree, TreeNode node)
        {
            // Clicks set to 2 makes this the second click of a double click. The point lies 2
            // pixels inside the node's left edge, at half its height. OnMouseDown and OnMouseUp
            // are protected, so they are invoked by reflection.
            var at = new MouseEventArgs(MouseButtons.Left, 2, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
            foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { at });
        }

        [Fact]
        public void OpeningListsTheProvincesAndReadLoadsOneProvinceOrAll() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var f = Open();
                var provinces = f.Get<ComboBox>("SelectReadProvinceCbx");
                // Each province is listed with its code in parentheses, followed by an entry that
                // reads every province; the first entry is preselected.
                Assert.Equal(new[] { "北京市(11)", "河北省(13)", "列出全部地址数据(0)" }, provinces.Items.Cast<string>());
                Assert.Equal(0, provinces.SelectedIndex);

                provinces.SelectedIndex = 1;
                // A read into an empty tree asks nothing, so no message is returned and the tree
                // holds only Hebei.
                Assert.Empty(Click(f, "SelectReadProvinceBtn"));
                Assert.Equal(Hebei, Tree(f));

                provinces.SelectedIndex = 0;
                Assert.Single(Click(f, "SelectReadProvinceBtn", 1)); // 否: appended
                Assert.Equal(Hebei + "," + Beijing, Tree(f));

                provinces.SelectedIndex = 2;
                Assert.Single(Click(f, "SelectReadProvinceBtn", 0)); // 是: cleared first
                Assert.Equal(Beijing + "," + Hebei, Tree(f));
            }
        });

        [Fact]
        public void FindListsEachMatchUnderItsChainOnceAtEveryLevel() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var f = Open();
                // Each find replaces the tree instead of adding to it. At level 1, "市" matches
                // 市辖区, 石家庄市 and 唐山市, so both provinces come back whole.
                Assert.Empty(Find(f, 0, "北京"));
                Assert.Equal(Beijing, Tree(f));
                Assert.Empty(Find(f, 1, "市"));
                Assert.Equal(Beijing + "," + Hebei, Tree(f));
                Assert.Empty(Find(f, 2, "区"));
                Assert.Equal(Beijing + "," + Hebei, Tree(f));
                Assert.Empty(Find(f, 3, "街道"));
                // At level 3 both streets of 东城区 match. The matched nodes keep their own children,
                // and 西城区, which has no streets, is gone.
                Assert.Equal("北京市[市辖区[" + Dongcheng + "]]", Tree(f));
                Assert.Empty(Find(f, 4, "社区"));
                // At level 4 only the two communities match, so 景山街道 drops out. Their shared
                // parents appear once, not once per match.
                Assert.Equal("北京市[市辖区[东城区[东华门街道[多福巷社区居委会,银闸社区居委会]]]]", Tree(f));
            }
        });

        [Fact]
        public void DoubleClickPutsTheNodesChainInTheBoxAndWriteFillsEverySelectedCell() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("甲,乙,丙", "丁,戊,己"))
            {
                var f = Open();
                Find(f, 4, "银闸");
                var tree = f.Get<TreeView>("AddressTvw");
                // After the level-4 find the tree is a single chain, so Nodes[0] three levels down
                // is 东城区. Its path from the root is joined without separators.
                DoubleClick(tree, tree.Nodes[0].Nodes[0].Nodes[0]);
                Assert.Equal("北京市市辖区东城区", f.Get<TextBox>("AllAddrDataTbx").Text);
                DoubleClick(tree, tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0]);
                const string address = "北京市市辖区东城区东华门街道银闸社区居委会";
                Assert.Equal(address, f.Get<TextBox>("AllAddrDataTbx").Text);

                // Only A1:B2 is selected. The Cast reads the 2×3 value array row by row, so 丙 and
                // 己 show that column C was left alone.
                xl["A1:B2"].Select();
                Assert.Empty(Click(f, "WriteToCellBtn"));
                Assert.Equal(new object[] { address, address, "丙", address, address, "己" },
                    ((object[,])xl["A1:C2"].Value).Cast<object>());
            }
        });

        [Fact]
        public void FindAsksForTextAndTellsWhenNothingMatches() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var f = Open();
                Find(f, 2, "东城");
                // Whitespace counts as no text: the search is refused and the tree from the
                // previous find stays.
                Assert.Equal(new[] { "必须输入查询数据，查询过程才能正常执行。" }, Find(f, 3, "  "));
                Assert.Equal("北京市[市辖区[" + Dongcheng + "]]", Tree(f));
                // With no match the tree is emptied, which Tree shows as "".
                Assert.Equal(new[] { "找不到满足条件的地址信息" }, Find(f, 1, "上海"));
                Assert.Equal("", Tree(f));
            }
        });
    }
}
