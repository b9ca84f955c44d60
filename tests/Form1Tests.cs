using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms and GDI+ take one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Revolution.Tests
{
	/// <summary>
	/// Each test builds the form as Program does and fires its private handlers as the menus and
	/// controls do; where a job's only result is in the viewer, it reads the stand-in's state.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Form1's fields and handlers are all looked up as private instance members.
		/// </summary>
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		private readonly Form1 form = new Form1(new string[0]);

		/// <summary>
		/// A new folder under a random name for each test; Dispose deletes it with all its files.
		/// </summary>
		private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

		/// <summary>
		/// Failed imports are checked by the text the form writes here, since they leave no other
		/// trace.
		/// </summary>
		private readonly StringWriter console = new StringWriter();

		public Form1Tests()
		{
			// Show and one DoEvents create the window and process its first messages before any
			// test runs. The first test checks that this is how the viewer gets the form as its
			// window.
			Console.SetOut(console);
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(folder, true);
		}

		private T Get<T>(string name)
		{
			// A wrong name makes GetField return null, and the test then fails with a
			// NullReferenceException rather than an assertion.
			return (T)typeof(Form1).GetField(name, Private).GetValue(form);
		}

		private object View(string name)
		{
			object cadView = Get<object>("cadView");
			// The field is looked up on the object's runtime type, so these names must match the
			// viewer class in use.
			return cadView.GetType().GetField(name, Private).GetValue(cadView);
		}

		private void Fire(string handler, EventArgs e)
		{
			// The form is passed as sender, as it would be for the form's own events.
			typeof(Form1).GetMethod(handler, Private).Invoke(form, new object[] { form, e });
		}

		private void Mouse(string handler, MouseButtons button, int x, int y, int delta = 0)
		{
			// The click count is always 1; delta matters only for the wheel handler.
			Fire(handler, new MouseEventArgs(button, 1, x, y, delta));
		}

		private static void Pump(Func<bool> done)
		{
			// At most 300 rounds of about 10 ms, roughly three seconds. Pump never fails by
			// itself; the caller asserts afterwards. With done returning false, it simply lets
			// about three seconds of messages run.
			for (int i = 0; i < 300 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		private static IEnumerable<Control> All(Control parent)
		{
			// Depth first, each control before its children.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		/// <summary>
		/// Writes a file and opens it through the menu's file dialog: a timer finds the dialog,
		/// types the path into its empty file name box and presses Open.
		/// </summary>
		private void Open(string menu, string name, params string[] lines)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllLines(path, lines);
			// A WinForms timer ticks on the UI thread, so it still fires inside the modal loop
			// that PerformClick enters while the dialog is open.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// The forms are copied first, because pressing Open closes the dialog and changes
				// OpenForms during the loop.
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
				{
					ComboBox box = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
					Button open = All(dialog).OfType<Button>().FirstOrDefault(c => c.Text == "Open");
					if (box != null && open != null)
					{
						// Stopped before the click, so a later tick can't type into another
						// dialog.
						timer.Stop();
						box.Text = path;
						open.PerformClick();
					}
				}
			};
			timer.Start();
			Get<MenuItem>(menu).PerformClick();
			// PerformClick returns only after the menu's handler is done, so by then the file has
			// been read.
			timer.Dispose();
		}

		private static string[] Items(ListBox list)
		{
			// Throws if any item is not a string.
			return list.Items.Cast<string>().ToArray();
		}

		private static string IgesDirectory(int entry)
		{
			// Pads the data to 72 characters, puts D in column 73 and right-aligns the sequence
			// number in the last 7 columns. The viewer counts two such lines as one entity.
			return "     110       1       0       0       0       0       0       000000000".PadRight(72) + "D" + entry.ToString().PadLeft(7);
		}

		[Fact]
		public void StartOpensTheWindowWithItsMenusToolStripAndBars()
		{
			Assert.Equal(new[] { "File", "View", "Animation", "Memory" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.Equal(5, Get<ToolStrip>("toolStrip1").Items.Count);
			// The speed bar starts at 100, a rate of 1.0, as the 200-to-2.0 check further on
			// shows.
			Assert.Equal(100, Get<TrackBar>("trackBar1").Value);
			Assert.Equal(100, Get<TrackBar>("trackBar2").Maximum);
			Assert.Same(form, View("window"));
		}

		[Theory]
		[InlineData("miIGS", "part.igs", "IGES")]
		[InlineData("miStep", "part.step", "STEP")]
		public void ImportPartLoadsAndFitsItAndKeepsItWhenTheNextFileFails(string menu, string name, string kind)
		{
			// Zooming first means the zoom of 1.0 checked below shows that the import fitted the
			// view.
			Mouse("Form1_MouseWheel", MouseButtons.None, 10, 10, 120);
			if (kind == "IGES")
			{
				// The start line has S in column 73, so only the four directory lines count,
				// giving 2 entities.
				Open(menu, name, "part".PadRight(72) + "S      1", IgesDirectory(1), IgesDirectory(2), IgesDirectory(3), IgesDirectory(4));
			}
			else
			{
				// Only the two lines that begin with # count, again giving 2 entities.
				Open(menu, name, "ISO-10303-21;", "HEADER;", "ENDSEC;", "DATA;", "#1=CARTESIAN_POINT('',(0.,0.,0.));", "#2=VERTEX_POINT('',#1);", "ENDSEC;", "END-ISO-10303-21;");
			}
			Assert.Equal(name, View("partName"));
			Assert.Equal(kind, View("partKind"));
			Assert.Equal(2, View("partEntities"));
			Assert.Equal(1.0, View("zoom"));
			// For IGES this file has no directory lines, and for STEP it lacks the header, so both
			// kinds fail and the loaded part stays.
			Open(menu, "bad.txt", "#1=not a part");
			Assert.Contains("Failed to Open File!", console.ToString());
			Assert.Equal(name, View("partName"));
		}

		[Fact]
		public void ImportFacutAddsAModelAFileAndRebuildsTheListAfterAFailure()
		{
			// Covers six numbers on a line, a blank line that is skipped, and commas as
			// separators.
			Open("miFACut", "a.txt", "0 0 0 0 0 1", "", "1,0,0");
			Open("miFACut", "b.txt", "2 2 2");
			ListBox list = Get<ListBox>("listModel");
			Assert.Equal(new[] { "Model1", "Model2" }, Items(list));
			// Clearing the list by hand shows that the failed import rebuilds it from the viewer's
			// model count, which stays at 2.
			list.Items.Clear();
			// "x y z" does not parse, so the whole file is rejected and no model is added.
			Open("miFACut", "bad.txt", "0 0 0", "x y z");
			Assert.Contains("Failed to Open File!", console.ToString());
			Assert.Equal(new[] { "Model1", "Model2" }, Items(list));
		}

		[Fact]
		public void ImportCutHeadListsTheHeadsAndChoosingOneMakesItCurrent()
		{
			// A head file is accepted if any of its lines contains the topology marker.
			Open("miCutHead", "a.brep", "DBRep_DrawableShape", "CASCADE Topology V1, (c) Matra-Datavision");
			Open("miCutHead", "b.brep", "CASCADE Topology V1, (c) Matra-Datavision");
			ListBox list = Get<ListBox>("listCutHead");
			Assert.Equal(new[] { "CutHead1", "CutHead2" }, Items(list));
			list.SelectedIndex = 1;
			Assert.Equal(1, View("currentHead"));
		}

		[Fact]
		public void DisplayModeViewDirectionAndShowShapeFollowTheMenusAndTheToolStrip()
		{
			Get<MenuItem>("miShading").PerformClick();
			Assert.Equal(1, View("displayMode"));
			Get<ToolStripButton>("btnWireFrame").PerformClick();
			Assert.Equal(0, View("displayMode"));
			Get<ToolStripButton>("btnShading").PerformClick();
			Assert.Equal(1, View("displayMode"));
			Get<MenuItem>("miWireFrame").PerformClick();
			Assert.Equal(0, View("displayMode"));
			// Pairs of a field name and the view it should set, mixing menu items and tool strip
			// buttons.
			string[] views = { "miFrontView", "front", "btnTopView", "top", "miLeftView", "left", "btnFrontView", "front", "miTopView", "top", "btnLeftView", "left" };
			for (int i = 0; i < views.Length; i += 2)
			{
				// Read as object, since only one of the two casts below matches the item's type.
				object item = Get<object>(views[i]);
				(item as MenuItem)?.PerformClick();
				(item as ToolStripButton)?.PerformClick();
				Assert.Equal(views[i + 1], View("view"));
			}
			Mouse("Form1_MouseWheel", MouseButtons.None, 10, 10, 120);
			// Showing the shape also fits the view, undoing the wheel zoom.
			Get<MenuItem>("miShowShape").PerformClick();
			Assert.Equal(1.0, View("zoom"));
		}

		[Fact]
		public void ChoosingAModelShowsItAndClearingTheListPassesNone()
		{
			Open("miFACut", "a.txt", "0 0 0");
			Open("miFACut", "b.txt", "1 1 1");
			ListBox list = Get<ListBox>("listModel");
			list.SelectedIndex = 1;
			Assert.Equal(1, View("currentModel"));
			Assert.Equal(1, View("shownModel"));
			// With no selection the form passes -1, and the viewer then clears both its current
			// and its shown model.
			list.ClearSelected();
			Assert.Equal(-1, View("currentModel"));
			Assert.Equal(-1, View("shownModel"));
		}

		[Fact]
		public void AnimationPlaysPausesAndStopsAtTheSpeedBarsRateAndMovesTheProgressBar()
		{
			Open("miFACut", "a.txt", "0 0 0", "10 0 0", "20 0 0");
			Get<ListBox>("listModel").SelectedIndex = 0;
			// The bar's value over 100 gives the rate: 200 makes 2.0.
			Get<TrackBar>("trackBar1").Value = 200;
			Assert.Equal(2.0, View("rate"));
			TrackBar progress = Get<TrackBar>("trackBar2");
			Get<MenuItem>("miPlayAnimation").PerformClick();
			// At rate 2 each 40 ms tick adds 0.02 to the frame, so a progress of 20 takes about 10
			// ticks.
			Pump(() => progress.Value >= 20);
			Assert.InRange(progress.Value, 20, 100);
			Get<MenuItem>("miPauseAnimation").PerformClick();
			double frame = (double)View("frame");
			// Runs the full three seconds to show that a paused frame does not move and the
			// animation is not marked stopped.
			Pump(() => false);
			Assert.Equal(frame, View("frame"));
			Assert.False((bool)View("stopped"));
			Get<MenuItem>("miStopAnimation").PerformClick();
			Assert.Equal(0.0, View("frame"));
			Assert.True((bool)View("stopped"));
			progress.Value = 37;
			Fire("trackBar2_Scroll", EventArgs.Empty);
			// Scrolling sets the frame to the bar's value over 100: 37 gives 0.37.
			Assert.Equal(0.37, View("frame"));
		}

		[Fact]
		public void MemoryMakesTheModelsFromTheCutDataReadAndShowsTheFirst()
		{
			Open("miFACut", "a.txt", "0 0 0");
			// The file is deleted first, so the model must come from data already read into
			// memory.
			File.Delete(Path.Combine(folder, "a.txt"));
			Get<MenuItem>("Memory").PerformClick();
			Assert.Single((System.Collections.IEnumerable)View("models"));
			Assert.Equal(0, View("currentModel"));
			Assert.Equal(0, View("shownModel"));
			Assert.Equal(new[] { "Model1" }, Items(Get<ListBox>("listModel")));
		}

		[Fact]
		public void RightDoubleClickMenuSetsTheShowModeAndAlternatesTheProjection()
		{
			ContextMenu menu = Get<ContextMenu>("mnuViewMode");
			// The menu runs its own loop until closed: a posted call picks an item there, then
			// closes it as the Escape key does.
			form.BeginInvoke((Action)(() =>
			{
				menu.MenuItems[2].PerformClick();
				// ProcessCmdKey is a private method of Menu, so it is called through reflection.
				typeof(Menu).GetMethod("ProcessCmdKey", Private).Invoke(menu, new object[] { new Message(), Keys.Escape });
			}));
			Mouse("Form1_MouseDoubleClick", MouseButtons.Right, 100, 100);
			Assert.Equal(2, View("showMode"));
			Fire("mnuViewMode_Popup", EventArgs.Empty);
			Assert.True(menu.MenuItems[2].Checked);
			Assert.False(menu.MenuItems[0].Checked);
			// Projection starts at 0, and each click switches it between 1 and 0.
			foreach (int projection in new[] { 1, 0, 1 })
			{
				menu.MenuItems[4].PerformClick();
				Assert.Equal(projection, View("projection"));
			}
			// A show mode with no matching item makes the popup check the first item.
			typeof(Form1).GetField("ShowMode", Private).SetValue(form, 9);
			Fire("mnuViewMode_Popup", EventArgs.Empty);
			Assert.True(menu.MenuItems[0].Checked);
		}

		[Fact]
		public void MousePansRotatesZoomsSelectsAndResizeRedraws()
		{
			Mouse("Form1_MouseDown", MouseButtons.Left, 10, 10);
			Mouse("Form1_MouseMove", MouseButtons.Left, 15, 20);
			Mouse("Form1_MouseMove", MouseButtons.Left, 20, 20);
			// Each move pans by the change from the last point, with Y inverted: (5, -10) and then
			// (5, 0) add up to (10, -10).
			Assert.Equal(new Point(10, -10), View("pan"));
			Mouse("Form1_MouseDown", MouseButtons.Middle, 50, 50);
			Mouse("Form1_MouseMove", MouseButtons.Middle, 60, 45);
			// Rotation follows the change from the pressed point: (60 - 50, 45 - 50).
			Assert.Equal(new Point(10, -5), View("rotation"));
			Mouse("Form1_MouseWheel", MouseButtons.None, 100, 100, 120);
			// A wheel step of 120 zooms like a drag of 16 by 16 pixels: 16² + 16² = 512, so the
			// factor is 1 + √512 / 100.
			Assert.Equal(1.0 + Math.Sqrt(512) / 100.0, (double)View("zoom"), 6);
			Mouse("Form1_MouseWheel", MouseButtons.None, 100, 100, -120);
			// The opposite step divides by the same factor, bringing the zoom back to 1.
			Assert.Equal(1.0, (double)View("zoom"), 6);
			Mouse("Form1_MouseMove", MouseButtons.None, 7, 8);
			Fire("Form1_Click", EventArgs.Empty);
			Assert.Equal(new Point(7, 8), View("selected"));
			bool painted = false;
			// Pending paints are drained first, so any paint seen afterwards comes from the
			// resize.
			Pump(() => false);
			form.Paint += (s, e) => painted = true;
			Fire("Form1_Resize", EventArgs.Empty);
			Pump(() => painted);
			Assert.True(painted);
		}

		[Fact]
		public void BusyLabelFollowsTheViewerOnTheTimersTick()
		{
			Label busy = Get<Label>("lblBusy");
			// Made visible by hand; the viewer is never busy here, so the form's timer should hide
			// the label within about three seconds.
			busy.Visible = true;
			Pump(() => !busy.Visible);
			Assert.False(busy.Visible);
		}
	}
}
