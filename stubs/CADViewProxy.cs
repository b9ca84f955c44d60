// Stand-in for CADViewProxy, the native OpenCASCADE viewer (C++/CLI over a CAD kernel and a
// renderer, Windows only), which is not rebuilt here. It keeps what Form1 hands it: the part, the
// cut data and the models made from it, the heads, the view and the animation; in place of a
// rendered scene it writes that state as text into the window it was given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Revolution
{
	public class CADViewProxy
	{
		private static readonly string[] ShowModeNames = { "part model", "cut surface", "path samples", "raw path" };

		private readonly Timer animationTimer = new Timer { Interval = 40 };

		private Control window;

		private string partName;

		private string partKind;

		private int partEntities;

		/// <summary>
		/// The cut data held in memory: the positions of each FACut file read so far.
		/// </summary>
		private readonly List<List<double[]>> cutData = new List<List<double[]>>();

		private List<List<double[]>> models = new List<List<double[]>>();

		private int currentModel = -1;

		private int shownModel = -1;

		private readonly List<string> heads = new List<string>();

		private int currentHead = -1;

		private int displayMode;

		private string view = "default";

		private int projection;

		private int showMode;

		private double zoom = 1.0;

		private Point pan;

		private Point rotation;

		private Point anchor;

		private Point pointer;

		private Point? selected;

		private bool stopped = true;

		private double frame;

		private double rate = 1.0;

		public CADViewProxy()
		{
			animationTimer.Tick += AnimationTimer_Tick;
		}

		public void InitViewer(IntPtr handle)
		{
			window = Control.FromHandle(handle);
		}

		public void UpdateView()
		{
			window?.Invalidate();
		}

		public void OnPaint()
		{
			if (window == null)
			{
				return;
			}
			// The part of the window that the tool strip (docked top) and the lists (docked right)
			// leave free.
			Rectangle area = window.ClientRectangle;
			foreach (Control control in window.Controls)
			{
				if (control.Dock == DockStyle.Top)
				{
					area.Y = Math.Max(area.Y, control.Bottom);
				}
				else if (control.Dock == DockStyle.Right)
				{
					area.Width = Math.Min(area.Width, control.Left);
				}
			}
			area.Height = window.ClientSize.Height - area.Y;
			double[] position = CurrentPosition();
			string[] lines =
			{
				partKind == null ? "Part: none" : $"Part: {partName} ({partKind}, {partEntities} entities)",
				$"Models: {models.Count}, current " + (currentModel < 0 ? "none" : $"Model{currentModel + 1} ({models[currentModel].Count} positions, {(shownModel == currentModel ? "shown" : "not shown")})"),
				$"Heads: {heads.Count}, current " + (currentHead < 0 ? "none" : $"CutHead{currentHead + 1} ({heads[currentHead]})"),
				$"Display: {(displayMode == 0 ? "wireframe" : "shading")}, view {view}, projection {projection}, show {ShowModeNames.ElementAtOrDefault(showMode)}",
				$"Zoom {zoom:0.00}, pan ({pan.X}, {pan.Y}), rotation ({rotation.X}, {rotation.Y}), selected " + (selected == null ? "none" : $"({selected.Value.X}, {selected.Value.Y})"),
				$"Animation: {(stopped ? "stopped" : animationTimer.Enabled ? "playing" : "paused")}, frame {frame:0.00}, rate {rate:0.00}, at " + (position == null ? "none" : string.Join(", ", position.Take(3)))
			};
			using (Graphics graphics = window.CreateGraphics())
			{
				graphics.FillRectangle(SystemBrushes.Window, area);
				graphics.DrawString(string.Join(Environment.NewLine, lines), window.Font, SystemBrushes.WindowText, area);
			}
		}

		public bool ImportIges(string path)
		{
			// An IGES entity has two directory entry lines, each marked by a D in column 73.
			string[] lines = ReadLines(path);
			return lines != null && SetPart(path, "IGES", lines.Count(line => line.Length > 72 && line[72] == 'D') / 2);
		}

		public bool ImportStep(string path)
		{
			string[] lines = ReadLines(path);
			return lines != null && lines.Length > 0 && lines[0].StartsWith("ISO-10303-21") && SetPart(path, "STEP", lines.Count(line => line.StartsWith("#")));
		}

		public bool ImportFacutFile(string path)
		{
			string[] lines = ReadLines(path);
			List<double[]> positions = new List<double[]>();
			foreach (string line in lines ?? new string[0])
			{
				string[] fields = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (fields.Length == 0)
				{
					continue;
				}
				double[] numbers = new double[fields.Length];
				for (int i = 0; i < fields.Length; i++)
				{
					if (!double.TryParse(fields[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
					{
						return false;
					}
				}
				if (numbers.Length < 3)
				{
					return false;
				}
				positions.Add(numbers);
			}
			if (positions.Count == 0)
			{
				return false;
			}
			cutData.Add(positions);
			models.Add(positions);
			UpdateView();
			return true;
		}

		public void ImportFacutMemory()
		{
			models = new List<List<double[]>>(cutData);
			currentModel = -1;
			shownModel = -1;
			UpdateView();
		}

		public int GetModelCount()
		{
			return models.Count;
		}

		public bool ImportCutHead(string path)
		{
			string[] lines = ReadLines(path);
			if (lines == null || !lines.Any(line => line.Contains("CASCADE Topology")))
			{
				return false;
			}
			heads.Add(Path.GetFileName(path));
			UpdateView();
			return true;
		}

		public int GetHeadCount()
		{
			return heads.Count;
		}

		public void SetCurrentModel(int index)
		{
			currentModel = index >= 0 && index < models.Count ? index : -1;
			UpdateView();
		}

		public void SetCurrentHead(int index)
		{
			currentHead = index >= 0 && index < heads.Count ? index : -1;
			UpdateView();
		}

		public void ShowShape()
		{
			shownModel = currentModel;
			UpdateView();
		}

		/// <summary>
		/// Models are made within the import calls, so none is being made between calls.
		/// </summary>
		public bool IsBusy()
		{
			return false;
		}

		public void SetDisplayMode(int mode)
		{
			displayMode = mode;
			UpdateView();
		}

		public void FitFrontView()
		{
			view = "front";
			UpdateView();
		}

		public void FitTopView()
		{
			view = "top";
			UpdateView();
		}

		public void FitLeftView()
		{
			view = "left";
			UpdateView();
		}

		public void ChangeShowMode(int mode)
		{
			showMode = mode;
			UpdateView();
		}

		public void ChangeViewProjection(int index)
		{
			projection = index;
			UpdateView();
		}

		public void ZoomAllView()
		{
			zoom = 1.0;
			pan = Point.Empty;
			UpdateView();
		}

		/// <summary>
		/// A drag down-right zooms in and one up-left zooms out, by the drag's length.
		/// </summary>
		public void Zoom(int x1, int y1, int x2, int y2)
		{
			double factor = 1.0 + Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)) / 100.0;
			zoom = x2 - x1 + y2 - y1 > 0 ? zoom * factor : zoom / factor;
			UpdateView();
		}

		public void Pan(int dx, int dy)
		{
			pan.Offset(dx, dy);
			UpdateView();
		}

		public void StartRotation(int x, int y)
		{
			anchor = new Point(x, y);
		}

		public void Rotation(int x, int y)
		{
			rotation.Offset(x - anchor.X, y - anchor.Y);
			anchor = new Point(x, y);
			UpdateView();
		}

		public void MoveTo(int x, int y)
		{
			pointer = new Point(x, y);
		}

		public void Select()
		{
			selected = pointer;
			UpdateView();
		}

		public void PlayAnimation()
		{
			if (currentModel < 0)
			{
				return;
			}
			if (frame >= 1.0)
			{
				frame = 0.0;
			}
			stopped = false;
			animationTimer.Start();
		}

		public void PauseAnimation()
		{
			animationTimer.Stop();
			UpdateView();
		}

		public void StopAnimation()
		{
			animationTimer.Stop();
			stopped = true;
			frame = 0.0;
			UpdateView();
		}

		public bool IsAnimationStop()
		{
			return stopped;
		}

		public void SetAnimationFrame(double value)
		{
			frame = value;
			UpdateView();
		}

		public double GetAnimationFrame()
		{
			return frame;
		}

		public void SetAnimationRapid(double value)
		{
			rate = value;
			UpdateView();
		}

		private void AnimationTimer_Tick(object sender, EventArgs e)
		{
			// The end is shown for one tick before the animation stops.
			if (frame >= 1.0)
			{
				animationTimer.Stop();
				stopped = true;
			}
			else
			{
				frame = Math.Min(1.0, frame + 0.01 * rate);
			}
			UpdateView();
		}

		private bool SetPart(string path, string kind, int entities)
		{
			if (entities == 0)
			{
				return false;
			}
			partName = Path.GetFileName(path);
			partKind = kind;
			partEntities = entities;
			UpdateView();
			return true;
		}

		private double[] CurrentPosition()
		{
			if (currentModel < 0)
			{
				return null;
			}
			List<double[]> positions = models[currentModel];
			return positions[(int)Math.Round(Math.Max(0.0, Math.Min(1.0, frame)) * (positions.Count - 1))];
		}

		private static string[] ReadLines(string path)
		{
			try
			{
				return File.ReadAllLines(path);
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
		}
	}
}
