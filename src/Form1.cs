/*
 * Hosts a 3D view inside the form by giving cadView the window handle, then routes mouse, paint,
 * resize and menu events to it. Import handlers open a file dialog, call the matching cadView
 * import, refill the model or cut-head list from the count cadView reports, and zoom to fit. Two
 * track bars set animation speed and position, and each paint copies the current frame back into
 * the position bar. A timer polls cadView to show or hide the busy label, and background erasing
 * is suppressed so that only the view draws the client area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Revolution.Properties;

namespace Revolution
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Assigned in the constructor only after InitializeComponent has run, so handlers test it
		/// for null before use.
		/// </summary>
		private CADViewProxy cadView;

		private OCCServerProxy server;

		/// <summary>
		/// Last pointer position, set on mouse down and after each left-drag step, so each pan call
		/// gets only the movement since the previous event.
		/// </summary>
		private int MouseLastX;

		private int MouseLastY;

		/// <summary>
		/// Win32 erase-background message (0x14), swallowed in WndProc.
		/// </summary>
		private const int WM_ERASEBKGND = 20;

		/// <summary>
		/// Alternates between 0 and 1 on each projection switch.
		/// </summary>
		private int ViewProjection;

		/// <summary>
		/// Index of the content item last picked from the context menu, used to check that item
		/// when the menu is rebuilt.
		/// </summary>
		private int ShowMode;

		private IContainer components;

		private System.Windows.Forms.MenuItem miIGS;

		private System.Windows.Forms.MenuItem miStep;

		private System.Windows.Forms.MenuItem miFACut;

		private System.Windows.Forms.MenuItem menuItem4;

		private System.Windows.Forms.MenuItem menuItem1;

		private System.Windows.Forms.MenuItem miWireFrame;

		private System.Windows.Forms.MenuItem miShading;

		private System.Windows.Forms.MenuItem miFrontView;

		private System.Windows.Forms.MenuItem miTopView;

		private System.Windows.Forms.MenuItem miLeftView;

		private System.Windows.Forms.MenuItem menuItem11;

		private System.Windows.Forms.MenuItem menuItem2;

		private System.Windows.Forms.MenuItem miPlayAnimation;

		private System.Windows.Forms.MenuItem miPauseAnimation;

		private System.Windows.Forms.MenuItem miStopAnimation;

		private System.Windows.Forms.MenuItem miAnimation;

		private System.Windows.Forms.MainMenu mainMenu1;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripButton1;

		private ToolStripButton toolStripButton2;

		private ToolStripButton toolStripButton3;

		private ToolStripButton toolStripButton4;

		private ToolStripButton toolStripButton5;

		private ToolStripButton btnShading;

		private ToolStripButton btnWireFrame;

		private ToolStripButton btnFrontView;

		private ToolStripButton btnLeftView;

		private ToolStripButton btnTopView;

		private System.Windows.Forms.MenuItem miShowShape;

		private ListBox listModel;

		private TrackBar trackBar1;

		private System.Windows.Forms.MenuItem miCutHead;

		private TrackBar trackBar2;

		private Label label1;

		private Label label2;

		private ListBox listCutHead;

		private System.Windows.Forms.MenuItem Memory;

		private Button btnChangeShowMode;
		private ContextMenu mnuViewMode;
		private System.Windows.Forms.Timer timer1;
	    private Label lblBusy;

		public Form1(string[] args)
		{
			// Controls must exist before InitView reads Handle, which creates the window handle if
			// it does not exist yet.
			InitializeComponent();
			cadView = new CADViewProxy();
			server = new OCCServerProxy();
			InitView();
		}

	    /// <summary>
	    /// Builds a 16-pixel diagonal drag from the cursor for cadView.Zoom, outward for a positive
	    /// Delta and inward otherwise; only the sign of Delta counts. Example: wheel up at (100,50)
	    /// gives Zoom(100,50,116,66).
	    /// </summary>
	    private void Form1_MouseWheel(object sender, MouseEventArgs e)
		{
			int endX = e.X;
			int endY = e.Y;
			int step = 16;
			if (e.Delta > 0)
			{
				endX += step;
				endY += step;
			}
			else
			{
				endX -= step;
				endY -= step;
			}
			cadView.Zoom(e.X, e.Y, endX, endY);
		}

		/// <summary>
		/// Also called by miNewFile_Click to reinitialise the viewer on the same handle.
		/// </summary>
		private void InitView()
		{
			cadView.InitViewer(Handle);
		}

		private void miIGS_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = Environment.GetEnvironmentVariable("CSF_OCCTDataPath") + "\\iges";
			openFileDialog.Filter = "IGES Files (*.igs *.iges)|*.igs; *.iges|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				if (fileName == "")
				{
					return;
				}
				// A failed import is only written to the console, and the zoom below still runs,
				// even when the dialog is cancelled.
				if (!cadView.ImportIges(fileName))
				{
					Console.WriteLine("Failed to Open File!");
				}
			}
			cadView.ZoomAllView();
		}

		private void miNewFile_Click(object sender, EventArgs e)
		{
			InitView();
		}

		/// <summary>
		/// MoveTo runs on every move; a middle drag rotates from the point given to StartRotation,
		/// and a left drag pans. Screen Y grows downward, so the Y delta is inverted: last
		/// (100,100), now (110,95) gives Pan(10,5).
		/// </summary>
		private void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			cadView.MoveTo(e.X, e.Y);
			if (e.Button == MouseButtons.Middle)
			{
				cadView.Rotation(e.X, e.Y);
			}
			else if (e.Button == MouseButtons.Left)
			{
				cadView.Pan(e.X - MouseLastX, MouseLastY - e.Y);
				MouseLastX = e.X;
				MouseLastY = e.Y;
			}
		}

		/// <summary>
		/// Sets the pan anchor for any button and starts a rotation for the middle button.
		/// </summary>
		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			MouseLastX = e.X;
			MouseLastY = e.Y;
			if (e.Button == MouseButtons.Middle)
			{
				cadView.StartRotation(e.X, e.Y);
			}
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.UpdateView();
			}
		}

		/// <summary>
		/// Callers pass 0 for wireframe and 1 for shading.
		/// </summary>
		private void SetDisplayMode(int mode)
		{
			cadView.SetDisplayMode(mode);
		}

		private void miWireFrame_Click(object sender, EventArgs e)
		{
			SetDisplayMode(0);
		}

		private void miShading_Click(object sender, EventArgs e)
		{
			SetDisplayMode(1);
		}

		private void miAnimation_Click(object sender, EventArgs e)
		{
		}

		private void miFACut_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = Environment.GetEnvironmentVariable("CSF_OCCTDataPath") + "\\iges";
			openFileDialog.Filter = "CutData Files (*.txt)|*.txt|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				if (fileName == "")
				{
					return;
				}
				if (!cadView.ImportFacutFile(fileName))
				{
					Console.WriteLine("Failed to Open File!");
				}
				// The list is rebuilt from the reported count even when the import failed; labels
				// count from 1, but selection passes the zero-based index to cadView.
				int modelCount = cadView.GetModelCount();
				listModel.Items.Clear();
				for (int i = 0; i < modelCount; i++)
				{
					listModel.Items.Add("Model" + (i + 1).ToString());
				}
			}
			cadView.ZoomAllView();
		}

		private void miStep_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = Environment.GetEnvironmentVariable("CSF_OCCTDataPath") + "\\step";
			openFileDialog.Filter = "Step Files (*.step)|*.step|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				if (fileName == "")
				{
					return;
				}
				if (!cadView.ImportStep(fileName))
				{
					Console.WriteLine("Failed to Open File!");
				}
			}
			cadView.ZoomAllView();
		}

		private void miFrontView_Click(object sender, EventArgs e)
		{
			cadView.FitFrontView();
		}

		private void miTopView_Click(object sender, EventArgs e)
		{
			cadView.FitTopView();
		}

		private void miLeftView_Click(object sender, EventArgs e)
		{
			cadView.FitLeftView();
		}

		private void miPlayAnimation_Click(object sender, EventArgs e)
		{
			// Zooms to fit before starting playback.
			cadView.ZoomAllView();
			cadView.PlayAnimation();
		}

		private void miShowShape_Click(object sender, EventArgs e)
		{
			cadView.ShowShape();
			cadView.ZoomAllView();
		}

		private void listBox1_SelectedValueChanged(object sender, EventArgs e)
		{
		}

		private void trackBar1_Scroll(object sender, EventArgs e)
		{
		}

		private void miCutHead_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = Environment.GetEnvironmentVariable("CSF_OCCTDataPath") + "\\brep";
			openFileDialog.Filter = "Brep Files (*.brep)|*.brep|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				if (fileName == "")
				{
					return;
				}
				if (!cadView.ImportCutHead(fileName))
				{
					Console.WriteLine("Failed to Open File!");
				}
				int headCount = cadView.GetHeadCount();
				listCutHead.Items.Clear();
				for (int i = 0; i < headCount; i++)
				{
					listCutHead.Items.Add("CutHead" + (i + 1));
				}
			}
			cadView.ZoomAllView();
		}

		/// <summary>
		/// Returning without calling the base for the erase message keeps Windows from clearing the
		/// background over the view's own drawing.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_ERASEBKGND)
			{
				return;
			}
			base.WndProc(ref m);
		}

		private void Form1_Paint(object sender, PaintEventArgs e)
		{
			if (cadView != null)
			{
				cadView.OnPaint();
				// Frame fraction scaled to the bar's 0–100 range, e.g. 0.375 becomes 37.
				// Out-of-range values are skipped because assigning them to Value throws, and
				// setting Value from code does not raise Scroll, so this cannot feed back into
				// SetAnimationFrame.
				int progress = (int)(cadView.GetAnimationFrame() * 100.0);
				if (!cadView.IsAnimationStop() && progress >= 0 && progress <= 100)
				{
					trackBar2.Value = progress;
				}
			}
		}

		private void trackBar2_Scroll(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				// Bar range 0–100 maps to a frame fraction, e.g. 50 becomes 0.5.
				cadView.SetAnimationFrame(trackBar2.Value / 100.0);
			}
		}

		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				// Bar range 0–200 with default 100 gives a speed factor of 0.0–2.0, where 1.0 is
				// the default.
				cadView.SetAnimationRapid(trackBar1.Value / 100.0);
			}
		}

		private void miPauseAnimation_Click(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.PauseAnimation();
			}
		}

		private void miStopAnimation_Click(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.StopAnimation();
			}
		}

		private void Form1_Move(object sender, EventArgs e)
		{
		}

		private void Form1_Click(object sender, EventArgs e)
		{
			cadView?.Select();
		}

		private void listModel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.SetCurrentModel(listModel.SelectedIndex);
				cadView.ShowShape();
				cadView.ZoomAllView();
			}
		}

		private void listCutHead_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.SetCurrentHead(listCutHead.SelectedIndex);
			}
		}

		private void Memory_Click(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				cadView.ImportFacutMemory();
				cadView.SetCurrentModel(0);
				cadView.ShowShape();
				cadView.ZoomAllView();
			}
		}

	    private void btnChangeShowMode_Click(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				// Index is 0–3 for the four content items built in mnuViewMode_Popup, all of which
				// share this handler.
				ShowMode = (sender as MenuItem).Index;
				cadView.ChangeShowMode(ShowMode);
			}
		}

		private void btnChangeViewMode_Click(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				// Cycles 0, 1, 0, …
				ViewProjection++;
				ViewProjection %= 2;
				cadView.ChangeViewProjection(ViewProjection);
			}
		}

		private void mnuViewMode_Popup(object sender, EventArgs e)
		{
			// The menu is rebuilt on every popup: four content items share one handler and the
			// fifth toggles the projection. ShowMode is reset to 0 if it lies outside the item
			// range, then that item is checked.
			mnuViewMode.MenuItems.Clear();
			mnuViewMode.MenuItems.Add(new MenuItem("零件模型", btnChangeShowMode_Click));
			mnuViewMode.MenuItems.Add(new MenuItem("切割面", btnChangeShowMode_Click));
			mnuViewMode.MenuItems.Add(new MenuItem("刀路采样", btnChangeShowMode_Click));
			mnuViewMode.MenuItems.Add(new MenuItem("原始刀路", btnChangeShowMode_Click));
			mnuViewMode.MenuItems.Add(new MenuItem("切换视图", btnChangeViewMode_Click));
			if (ShowMode >= mnuViewMode.MenuItems.Count || ShowMode < 0)
			{
				ShowMode = 0;
			}
			mnuViewMode.MenuItems[ShowMode].Checked = true;
		}

		private void Form1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A right double-click opens the content menu at the pointer.
			if (e.Button == MouseButtons.Right)
			{
				mnuViewMode.Show(this, new Point(e.X, e.Y));
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (cadView != null)
			{
				// Runs at the timer's default 100 ms interval, since none is set.
				lblBusy.Visible = cadView.IsBusy();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns mainMenu1 and timer1, which were constructed with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Toolbar buttons reuse the menu handlers, e.g. btnShading runs
		/// miShading_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.miIGS = new System.Windows.Forms.MenuItem();
			this.miStep = new System.Windows.Forms.MenuItem();
			this.miFACut = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miCutHead = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miWireFrame = new System.Windows.Forms.MenuItem();
			this.miShading = new System.Windows.Forms.MenuItem();
			this.miFrontView = new System.Windows.Forms.MenuItem();
			this.miTopView = new System.Windows.Forms.MenuItem();
			this.miLeftView = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.miShowShape = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miPlayAnimation = new System.Windows.Forms.MenuItem();
			this.miPauseAnimation = new System.Windows.Forms.MenuItem();
			this.miStopAnimation = new System.Windows.Forms.MenuItem();
			this.miAnimation = new System.Windows.Forms.MenuItem();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.Memory = new System.Windows.Forms.MenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnShading = new System.Windows.Forms.ToolStripButton();
			this.btnWireFrame = new System.Windows.Forms.ToolStripButton();
			this.btnFrontView = new System.Windows.Forms.ToolStripButton();
			this.btnLeftView = new System.Windows.Forms.ToolStripButton();
			this.btnTopView = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.listModel = new System.Windows.Forms.ListBox();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.listCutHead = new System.Windows.Forms.ListBox();
			this.btnChangeShowMode = new System.Windows.Forms.Button();
			this.mnuViewMode = new System.Windows.Forms.ContextMenu();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblBusy = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			base.SuspendLayout();
			this.miIGS.Index = 0;
			this.miIGS.Text = "igs";
			this.miIGS.Click += new System.EventHandler(miIGS_Click);
			this.miStep.Index = 1;
			this.miStep.Text = "step";
			this.miStep.Click += new System.EventHandler(miStep_Click);
			this.miFACut.Index = 2;
			this.miFACut.Text = "FACut";
			this.miFACut.Click += new System.EventHandler(miFACut_Click);
			this.menuItem4.Index = 0;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.miIGS,
				this.miStep,
				this.miFACut,
				this.miCutHead
			});
			this.menuItem4.Text = "Import";
			this.miCutHead.Index = 3;
			this.miCutHead.Text = "CutHead";
			this.miCutHead.Click += new System.EventHandler(miCutHead_Click);
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.menuItem4
			});
			this.menuItem1.Text = "File";
			this.miWireFrame.Index = 0;
			this.miWireFrame.Text = "WireFrame";
			this.miWireFrame.Click += new System.EventHandler(miWireFrame_Click);
			this.miShading.Index = 1;
			this.miShading.Text = "Shading";
			this.miShading.Click += new System.EventHandler(miShading_Click);
			this.miFrontView.Index = 0;
			this.miFrontView.Text = "FrontView";
			this.miFrontView.Click += new System.EventHandler(miFrontView_Click);
			this.miTopView.Index = 1;
			this.miTopView.Text = "TopView";
			this.miTopView.Click += new System.EventHandler(miTopView_Click);
			this.miLeftView.Index = 2;
			this.miLeftView.Text = "LeftView";
			this.miLeftView.Click += new System.EventHandler(miLeftView_Click);
			this.menuItem11.Index = 2;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.miFrontView,
				this.miTopView,
				this.miLeftView,
				this.miShowShape
			});
			this.menuItem11.Text = "View";
			this.miShowShape.Index = 3;
			this.miShowShape.Text = "ShowShape";
			this.miShowShape.Click += new System.EventHandler(miShowShape_Click);
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.miWireFrame,
				this.miShading,
				this.menuItem11
			});
			this.menuItem2.Text = "View";
			this.miPlayAnimation.Index = 0;
			this.miPlayAnimation.Text = "play";
			this.miPlayAnimation.Click += new System.EventHandler(miPlayAnimation_Click);
			this.miPauseAnimation.Index = 1;
			this.miPauseAnimation.Text = "pause";
			this.miPauseAnimation.Click += new System.EventHandler(miPauseAnimation_Click);
			this.miStopAnimation.Index = 2;
			this.miStopAnimation.Text = "stop";
			this.miStopAnimation.Click += new System.EventHandler(miStopAnimation_Click);
			this.miAnimation.Index = 2;
			this.miAnimation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.miPlayAnimation,
				this.miPauseAnimation,
				this.miStopAnimation
			});
			this.miAnimation.Text = "Animation";
			this.miAnimation.Click += new System.EventHandler(miAnimation_Click);
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.menuItem1,
				this.menuItem2,
				this.miAnimation,
				this.Memory
			});
			this.Memory.Index = 3;
			this.Memory.Text = "Memory";
			this.Memory.Click += new System.EventHandler(Memory_Click);
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.btnShading,
				this.btnWireFrame,
				this.btnFrontView,
				this.btnLeftView,
				this.btnTopView
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(800, 43);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.btnShading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnShading.Image = Resources.shitushiti;
			this.btnShading.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShading.Name = "btnShading";
			this.btnShading.Size = new System.Drawing.Size(23, 40);
			this.btnShading.Text = "toolStripButton6";
			this.btnShading.Click += new System.EventHandler(miShading_Click);
			this.btnWireFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnWireFrame.Image = Resources.shituxiankuang;
			this.btnWireFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnWireFrame.Name = "btnWireFrame";
			this.btnWireFrame.Size = new System.Drawing.Size(23, 40);
			this.btnWireFrame.Text = "toolStripButton7";
			this.btnWireFrame.Click += new System.EventHandler(miWireFrame_Click);
			this.btnFrontView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFrontView.Image = Resources.shituzhushitu;
			this.btnFrontView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFrontView.Name = "btnFrontView";
			this.btnFrontView.Size = new System.Drawing.Size(23, 40);
			this.btnFrontView.Text = "toolStripButton8";
			this.btnFrontView.Click += new System.EventHandler(miFrontView_Click);
			this.btnLeftView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLeftView.Image = Resources.shituzuoshitu;
			this.btnLeftView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLeftView.Name = "btnLeftView";
			this.btnLeftView.Size = new System.Drawing.Size(23, 40);
			this.btnLeftView.Text = "toolStripButton9";
			this.btnLeftView.Click += new System.EventHandler(miLeftView_Click);
			this.btnTopView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTopView.Image = Resources.shitufushitu;
			this.btnTopView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTopView.Name = "btnTopView";
			this.btnTopView.Size = new System.Drawing.Size(23, 40);
			this.btnTopView.Text = "toolStripButton10";
			this.btnTopView.Click += new System.EventHandler(miTopView_Click);
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "实体";
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripButton2.Image");
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton3.Text = "toolStripButton3";
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = (System.Drawing.Image)resources.GetObject("toolStripButton4.Image");
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton4.Text = "toolStripButton4";
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Image = (System.Drawing.Image)resources.GetObject("toolStripButton5.Image");
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton5.Text = "toolStripButton5";
			this.listModel.Dock = System.Windows.Forms.DockStyle.Right;
			this.listModel.FormattingEnabled = true;
			this.listModel.ItemHeight = 12;
			this.listModel.Location = new System.Drawing.Point(680, 43);
			this.listModel.Name = "listModel";
			this.listModel.Size = new System.Drawing.Size(120, 323);
			this.listModel.TabIndex = 1;
			this.listModel.SelectedValueChanged += new System.EventHandler(listModel_SelectedValueChanged);
			this.trackBar1.AutoSize = false;
			this.trackBar1.LargeChange = 10;
			this.trackBar1.Location = new System.Drawing.Point(212, 0);
			this.trackBar1.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.trackBar1.Maximum = 200;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(250, 35);
			this.trackBar1.TabIndex = 2;
			this.trackBar1.Value = 100;
			this.trackBar1.Scroll += new System.EventHandler(trackBar1_Scroll);
			this.trackBar1.ValueChanged += new System.EventHandler(trackBar1_ValueChanged);
			this.trackBar2.AutoSize = false;
			this.trackBar2.LargeChange = 10;
			this.trackBar2.Location = new System.Drawing.Point(550, 0);
			this.trackBar2.Maximum = 100;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Size = new System.Drawing.Size(250, 43);
			this.trackBar2.TabIndex = 3;
			this.trackBar2.Scroll += new System.EventHandler(trackBar2_Scroll);
			this.label1.Font = new System.Drawing.Font("宋体", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label1.Location = new System.Drawing.Point(147, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 35);
			this.label1.TabIndex = 4;
			this.label1.Text = "速度";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Font = new System.Drawing.Font("宋体", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label2.Location = new System.Drawing.Point(483, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 35);
			this.label2.TabIndex = 5;
			this.label2.Text = "进度";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listCutHead.Dock = System.Windows.Forms.DockStyle.Right;
			this.listCutHead.FormattingEnabled = true;
			this.listCutHead.ItemHeight = 12;
			this.listCutHead.Location = new System.Drawing.Point(560, 43);
			this.listCutHead.Name = "listCutHead";
			this.listCutHead.Size = new System.Drawing.Size(120, 323);
			this.listCutHead.TabIndex = 6;
			this.listCutHead.SelectedIndexChanged += new System.EventHandler(listCutHead_SelectedIndexChanged);
			this.btnChangeShowMode.Location = new System.Drawing.Point(0, 0);
			this.btnChangeShowMode.Name = "btnChangeShowMode";
			this.btnChangeShowMode.Size = new System.Drawing.Size(63, 23);
			this.btnChangeShowMode.TabIndex = 7;
			this.btnChangeShowMode.Text = "显示内容";
			this.btnChangeShowMode.UseVisualStyleBackColor = true;
			this.btnChangeShowMode.Visible = false;
			this.btnChangeShowMode.Click += new System.EventHandler(btnChangeShowMode_Click);
			this.mnuViewMode.Popup += new System.EventHandler(mnuViewMode_Popup);
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			this.lblBusy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblBusy.AutoSize = true;
			this.lblBusy.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lblBusy.Location = new System.Drawing.Point(726, 0);
			this.lblBusy.Name = "lblBusy";
			this.lblBusy.Size = new System.Drawing.Size(65, 12);
			this.lblBusy.TabIndex = 8;
			this.lblBusy.Text = "模型生成中";
			this.lblBusy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(800, 366);
			base.Controls.Add(this.lblBusy);
			base.Controls.Add(this.btnChangeShowMode);
			base.Controls.Add(this.listCutHead);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.trackBar2);
			base.Controls.Add(this.trackBar1);
			base.Controls.Add(this.listModel);
			base.Controls.Add(this.toolStrip1);
			base.Menu = this.mainMenu1;
			base.Name = "Form1";
			this.Text = "Form1";
			base.Click += new System.EventHandler(Form1_Click);
			base.Paint += new System.Windows.Forms.PaintEventHandler(Form1_Paint);
			base.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Form1_MouseDoubleClick);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(Form1_MouseDown);
			base.MouseMove += new System.Windows.Forms.MouseEventHandler(Form1_MouseMove);
			base.MouseWheel += new System.Windows.Forms.MouseEventHandler(Form1_MouseWheel);
			base.Resize += new System.EventHandler(Form1_Resize);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
