// Stand-in for the DevExpress UI library (ribbon, bars, docking), which no registry reachable here
// serves. Built on System.Windows.Forms, it holds only the members that MainForm.Designer.cs,
// TableEditor.cs and StockerSystem call: the ribbon shows its pages and groups as tabs of buttons
// that raise ItemClick, a DockPanel docks left or right, and the panels docked as tabbed documents
// fill the rest of the form as tabs. The other members only keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }

    /// <summary>The components that InitializeComponent brackets with BeginInit/EndInit.</summary>
    public class InitComponent : Component, ISupportInitialize
    {
        public InitComponent(IContainer container) { container.Add(this); }
        public void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; }
        public ImageUri ImageUri { get; } = new ImageUri();
    }

    public class ImageUri
    {
        public string Uri { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Utils.ImageOptions ImageOptions { get; } = new Utils.ImageOptions();
        public event ItemClickEventHandler ItemClick;

        internal void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarHeaderItem : BarItem { }

    public class BarManager : Utils.InitComponent
    {
        public BarManager(IContainer container) : base(container) { }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public DockManager DockManager { get; set; }
        public ContainerControl Form { get; set; }
        public int MaxItemId { get; set; }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Office2013 }

    public enum RibbonQuickAccessToolbarLocation { Above }

    /// <summary>Shows each page as a tab holding its groups, and each item link as a button.</summary>
    public class RibbonControl : TabControl, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
        }

        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Pages, groups and item links become tabs, group boxes and buttons only here, once, so
        /// pages or items added after EndInit never show, unlike the DevExpress ribbon, which shows
        /// pages added at run time.
        /// </summary>
        public void EndInit()
        {
            foreach (RibbonPage page in Pages)
            {
                TabPage tabPage = new TabPage(page.Text);
                FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                tabPage.Controls.Add(groups);
                TabPages.Add(tabPage);
                foreach (RibbonPageGroup group in page.Groups)
                {
                    FlowLayoutPanel links = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (BarItem item in group.ItemLinks)
                    {
                        Button button = new Button { Text = item.Caption, AutoSize = true, Height = 60 };
                        button.Click += (sender, e) => item.OnItemClick();
                        links.Controls.Add(button);
                    }
                    GroupBox box = new GroupBox { Text = group.Text, Height = Height - 40 };
                    box.Controls.Add(links);
                    groups.Controls.Add(box);
                    box.Width = links.PreferredSize.Width + 12;
                }
            }
        }
    }

    public class RibbonPage
    {
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup
    {
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
        public string Name { get; set; }
        public string Text { get; set; }
        public Utils.ImageOptions ImageOptions { get; } = new Utils.ImageOptions();
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Left, Right }

    /// <summary>At EndInit puts the panels docked as tabbed documents into tabs that fill the form.</summary>
    public class DockManager : Utils.InitComponent
    {
        public DockManager(IContainer container) : base(container) { }
        public ContainerControl Form { get; set; }
        public object MenuManager { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<string> TopZIndexControls { get; } = new List<string>();

        public override void EndInit()
        {
            TabControl documents = new TabControl { Dock = DockStyle.Fill };
            foreach (DockPanel panel in RootPanels.Where(p => p.DockedAsTabbedDocument))
            {
                TabPage page = new TabPage(panel.Text);
                ((Control)panel).Dock = DockStyle.Fill;
                page.Controls.Add(panel);
                documents.TabPages.Add(page);
            }
            Form.Controls.Add(documents);
            documents.BringToFront();
        }
    }

    /// <summary>A captioned panel whose ControlContainer fills it.</summary>
    public class DockPanel : GroupBox
    {
        /// <summary>
        /// This setter maps only Left and Right, and the property cannot be read back; in
        /// DevExpress, DockPanel.Dock can be read, and DockingStyle also has Top, Bottom, Fill and
        /// Float.
        /// </summary>
        public new DockingStyle Dock
        {
            set { base.Dock = value == DockingStyle.Left ? DockStyle.Left : DockStyle.Right; }
        }

        public ControlContainer ControlContainer
        {
            get { return Controls.OfType<ControlContainer>().FirstOrDefault(); }
        }

        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public string TabText { get; set; }
        public bool DockedAsTabbedDocument { get; set; }
        public Point FloatLocation { get; set; }
        public Utils.ImageOptions ImageOptions { get; } = new Utils.ImageOptions();
        public int SavedIndex { get; set; }
        public bool SavedMdiDocument { get; set; }
    }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; }
    }

    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            base.Dock = DockStyle.Fill;
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager : Utils.InitComponent
    {
        public DocumentManager(IContainer container) : base(container) { }
        public ContainerControl ContainerControl { get; set; }
        public BaseView View { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Utils.InitComponent
    {
        public BaseView(IContainer container) : base(container) { }
    }

    public class BaseDocument : Utils.InitComponent
    {
        public BaseDocument(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : BaseView
    {
        public TabbedView(IContainer container) : base(container) { }
        public List<DocumentGroup> DocumentGroups { get; } = new List<DocumentGroup>();
        public List<BaseDocument> Documents { get; } = new List<BaseDocument>();
        public DockingContainer RootContainer { get; } = new DockingContainer();
    }

    public class Document : BaseDocument
    {
        public Document(IContainer container) : base(container) { }
        public string Caption { get; set; }
        public string ControlName { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public DocumentProperties Properties { get; } = new DocumentProperties();
    }

    public class DocumentProperties
    {
        public Utils.DefaultBoolean AllowClose { get; set; }
        public Utils.DefaultBoolean AllowFloat { get; set; }
        public Utils.DefaultBoolean AllowFloatOnDoubleClick { get; set; }
    }

    public class DocumentGroup : Utils.InitComponent
    {
        public DocumentGroup(IContainer container) : base(container) { }
        public List<Document> Items { get; } = new List<Document>();
    }

    public class DockingContainer
    {
        public object Element { get; set; }
        public List<DockingContainer> Nodes { get; } = new List<DockingContainer>();
    }
}
