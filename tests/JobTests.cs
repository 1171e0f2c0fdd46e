/*
 * Checks the colour extraction form job by job: the licence dialog at start, loading a picture,
 * marking the chart area by a drag on the view, extracting, choosing the norm, and saving and
 * loading the chart. Each test drives one form through a FormDriver, reaching controls and fields
 * by their names and calling event handlers by name. Pixel expectations are flat byte runs, row by
 * row, three bytes a pixel in R, G, B order. The norm and chart tests share one 4 x 2 picture
 * whose chart and probe distances are worked out by hand in the comments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FVIL.Data;
using FVIL.Forms;
using fvalgcli;
using Xunit;

namespace ColorExtraction_Sample.Tests
{
	public class JobTests
	{
		/// <summary>
		/// Channel values in R, G, B order, as m_img_src holds them; each pair of colours differs
		/// by 150 or more in at least one channel.
		/// </summary>
		private static readonly int[] Red = { 200, 30, 30 }, Green = { 30, 180, 40 }, Blue = { 40, 60, 220 };

		/// <summary>Red left, green top right, blue bottom right: 4 x 2 pixels.</summary>
		private static string RegionsPng()
		{
			// Rows run top to bottom and list their pixels left to right, so the top row is red,
			// red, green, green.
			return Ui.Png(new[] { new[] { Red, Red, Green, Green }, new[] { Red, Red, Blue, Blue } });
		}

		// Job 1: start, behind the licence dialog.
		[Fact]
		public void LoadLeavesTheFirstNormWithOnlyToleranceOneEnabled()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					ComboBox norms = d.Get<ComboBox>("ComboBoxNormType");
					// Seven entries, as many as f_colorcheck_norm_type has; the norm test selects
					// them by these indexes in that order.
					Assert.Equal(7, norms.Items.Count);
					Assert.Equal(0, norms.SelectedIndex);
					// The first norm, the largest channel difference, compares against one
					// tolerance only, so the other tolerances and all weights stay disabled.
					Assert.True(d.Get<NumericUpDown>("NumericUpDownTolerance1").Enabled);
					Assert.False(d.Get<NumericUpDown>("NumericUpDownTolerance2").Enabled);
					Assert.False(d.Get<NumericUpDown>("NumericUpDownTolerance3").Enabled);
					foreach (string weight in new[] { "NumericUpDownWeight1", "NumericUpDownWeight2", "NumericUpDownWeight3" })
						Assert.False(d.Get<NumericUpDown>(weight).Enabled);
				}
			});
		}

		[Theory]
		[InlineData("同意しない", true)]
		[InlineData("同意する", false)]
		public void TheLicenceDialogDecidesWhetherTheFormStays(string button, bool closed)
		{
			Ui.Run(() =>
			{
				Form_ColorExtraction_Sample form = new Form_ColorExtraction_Sample();
				bool answered = false;
				Ui.Answering(f => f is dialogLicence, f =>
				{
					// The button is found by the caption that dialogLicence.InitializeComponent
					// gives it.
					Ui.Controls<Button>(f).Single(b => b.Text == button).PerformClick();
					answered = true;
				}, () =>
				{
					form.Show();
					// Declining is only finished once the form has been disposed; for accepting,
					// the answer alone ends the wait.
					Ui.PumpUntil(() => answered && (form.IsDisposed || !closed));
					Application.DoEvents();
				});
				Assert.True(answered);
				// Declining must leave the form disposed, while accepting leaves it open, so it is
				// closed here by hand.
				Assert.Equal(closed, form.IsDisposed);
				if (!closed)
					form.Close();
			});
		}

		// Job 2: load an image file.
		[Fact]
		public void LoadFilePutsThePicturesPixelsInTheSourceImage()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					d.LoadFile(RegionsPng());
					CFviImage src = d.Get<CFviImage>("m_img_src");
					// 4 x 2 pixels with three channels, and the window covers the whole picture as
					// SetSize sets it.
					Assert.Equal(new[] { 4, 2, 3 }, new[] { src.HorzSize, src.VertSize, src.Channel });
					Assert.Equal(new Rectangle(0, 0, 4, 2), src.Window);
					Assert.Equal(new[] { Red, Red, Green, Green, Red, Red, Blue, Blue }.SelectMany(c => c.Select(v => (byte)v)), d.Pixels("m_img_src"));
					// After a load the view shows the very source image object.
					Assert.Same(src, d.Get<CFviImageView>("cFviImageView1").Image);
				}
			});
		}

		[Fact]
		public void LoadFileOfSomethingThatIsNoImageShowsTheErrorCode()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					// With the stub loader the .bmp extension passes its extension list, so the
					// failure comes from decoding the text.
					string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
					File.WriteAllText(path, "not a picture");
					List<string> boxes = Ui.MessageBoxes(() => d.LoadFile(path));
					Assert.Single(boxes);
					// The box holds nothing but "ErrorCode=" and a positive number.
					Assert.Matches("^ErrorCode=[1-9][0-9]*$", boxes[0]);
					// A width of 0 shows that no pixels were set up by the failed load.
					Assert.Equal(0, d.Get<CFviImage>("m_img_src").HorzSize);
				}
			});
		}

		// Job 3: mark the colour-chart area.
		[Fact]
		public void ADragSetsTheWindowOnlyWhileTheAreaBoxIsChecked()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					d.LoadFile(RegionsPng());
					CFviImage src = d.Get<CFviImage>("m_img_src");
					// The corners may come in either order: pixels (3, 1) and (2, 0) span x 2 to 3
					// and y 0 to 1, which as a Rectangle is (2, 0, 2, 2).
					d.MarkArea(3, 1, 2, 0);
					Assert.Equal(new Rectangle(2, 0, 2, 2), src.Window);

					// A drag past the picture is clamped to it.
					d.DragOnView(d.ViewPoint(1, 1), new Point(5000, -40));
					// The far end is clamped to pixel (3, 0), so from (1, 1) the window spans x 1
					// to 3 and y 0 to 1, Rectangle (1, 0, 3, 2).
					Assert.Equal(new Rectangle(1, 0, 3, 2), src.Window);

					d.Get<CheckBox>("CheckBoxSetArea").Checked = false;
					// While the box is set, this one-pixel drag would shrink the window to (0, 0,
					// 1, 1); cleared, it must leave the window alone.
					d.DragOnView(d.ViewPoint(0, 0), d.ViewPoint(0, 0));
					Assert.Equal(new Rectangle(1, 0, 3, 2), src.Window);
				}
			});
		}

		// Job 4: extract a colour.
		[Fact]
		public void ExtractionKeepsOnlyThePixelsOfTheMarkedColour()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					d.LoadFile(RegionsPng());
					// Marks the two green pixels of the top row, so the chart's mean is that green
					// and every variance is 0.
					d.MarkArea(2, 0, 3, 0);
					d.Call("ButtonExtraction_Click");
					int[] black = { 0, 0, 0 };
					// Matching pixels keep their own colour instead of turning white; every other
					// pixel becomes black.
					Assert.Equal(new[] { black, black, Green, Green, black, black, black, black }.SelectMany(c => c.Select(v => (byte)v)), d.Pixels("m_img_dst"));
					Assert.Same(d.Get<CFviImage>("m_img_dst"), d.Get<CFviImageView>("cFviImageView1").Image);
					// An extraction is expected to leave the area box cleared.
					Assert.False(d.Get<CheckBox>("CheckBoxSetArea").Checked);
				}
			});
		}

		[Fact]
		public void ExtractionBeforeAnyImageShowsTheErrorCode()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					List<string> boxes = Ui.MessageBoxes(() => d.Call("ButtonExtraction_Click"));
					// One or more boxes may appear, and each must carry an error code.
					Assert.NotEmpty(boxes);
					Assert.All(boxes, text => Assert.Matches("^ErrorCode=[1-9][0-9]*$", text));
				}
			});
		}

		// Job 5: choose the norm. The chart is measured from the 2 x 2 area at the left, whose
		// colours lie around (100, 100, 100) with the covariance 4I + 4J (each channel's
		// standard deviation is √8); the probes A to D lie at the right.
		private static readonly int[][][] NormImage =
		{
			new[] { new[] { 104, 100, 100 }, new[] { 100, 104, 100 }, new[] { 109, 100, 100 }, new[] { 106, 106, 106 } },
			new[] { new[] { 100, 100, 104 }, new[] { 96, 96, 96 }, new[] { 108, 92, 100 }, new[] { 100, 100, 112 } },
		};

		/// <summary>
		/// In the Mahalanobis case the inverse of 4I + 4J has 3/16 on the diagonal and -1/16
		/// elsewhere, so probe B, d = (6, 6, 6), gives √(3/16 x 108 - 2/16 x 108) = √6.75 = 2.6,
		/// within tolerance 5, while C, d = (8, -8, 0), gives √32 = 5.7 and is dropped.
		/// </summary>
		[Fact]
		public void EachNormKeepsThePixelsItsRuleKeeps()
		{
			// norm index, tolerances, weights, the probes A, B, C, D that it keeps
			var cases = new[]
			{
				new { Norm = 0, Delta = new[] { 10m, 10m, 10m }, Weight = new[] { 1m, 1m, 1m }, Kept = "ABC" },	// max |d|: 9 6 8 12
				new { Norm = 1, Delta = new[] { 10m, 10m, 10m }, Weight = new[] { 1m, 1m, 1m }, Kept = "ABCD" },	// mean |d|: 3 6 5.3 4
				new { Norm = 2, Delta = new[] { 10m, 10m, 10m }, Weight = new[] { 1m, 1m, 1m }, Kept = "A" },		// |d|: 9 10.4 11.3 12
				new { Norm = 3, Delta = new[] { 10m, 10m, 10m }, Weight = new[] { 1m, 1m, 0.25m }, Kept = "ABD" },	// 9 9 11.3 6
				new { Norm = 4, Delta = new[] { 5m, 10m, 10m }, Weight = new[] { 1m, 1m, 1m }, Kept = "AB" },		// 3.9 2.6 5.7 5.2
				new { Norm = 5, Delta = new[] { 3m, 3m, 3m }, Weight = new[] { 1m, 1m, 1m }, Kept = "BC" },		// 3 √8 = 8.5 a channel
				new { Norm = 6, Delta = new[] { 10m, 10m, 5m }, Weight = new[] { 1m, 1m, 1m }, Kept = "AC" },
			};
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					// The probes' differences from the mean: A at (2, 0) is (9, 0, 0), B at (3, 0)
					// is (6, 6, 6), C at (2, 1) is (8, -8, 0) and D at (3, 1) is (0, 0, 12).
					d.LoadFile(Ui.Png(NormImage));
					ComboBox norms = d.Get<ComboBox>("ComboBoxNormType");
					foreach (var c in cases)
					{
						norms.SelectedIndex = c.Norm;
						d.Call("ComboBoxNormType_SelectionChangeCommitted");
						// Only the two permissible-range norms, indexes 5 and 6, read a tolerance
						// for each channel, and only the weighted norm, index 3, reads weights.
						Assert.Equal(c.Norm >= 5, d.Get<NumericUpDown>("NumericUpDownTolerance2").Enabled);
						Assert.Equal(c.Norm == 3, d.Get<NumericUpDown>("NumericUpDownWeight1").Enabled);
						for (int i = 0; i < 3; i++)
						{
							// Values are written to disabled boxes too; the selected norm decides
							// which of them it reads.
							d.Get<NumericUpDown>("NumericUpDownTolerance" + (i + 1)).Value = c.Delta[i];
							d.Get<NumericUpDown>("NumericUpDownWeight" + (i + 1)).Value = c.Weight[i];
						}
						// The same 2 x 2 area at the left is marked again before each extraction.
						d.MarkArea(0, 0, 1, 1);
						d.Call("ButtonExtraction_Click");

						byte[] src = d.Pixels("m_img_src"), dst = d.Pixels("m_img_dst");
						string kept = "";
						// Pixels 0 to 7 run row by row: columns 0 and 1 are the marked area, which
						// every norm must keep, and columns 2 and 3 map to A and B in the top row
						// and C and D below, e.g. p = 6 gives 1 x 2 + 2 - 2 = 2, that is C.
						for (int p = 0; p < 8; p++)
						{
							// A pixel counts as kept when its three output bytes equal the
							// source's; the only other outcome allowed is three zeros.
							bool keeps = dst.Skip(p * 3).Take(3).SequenceEqual(src.Skip(p * 3).Take(3));
							Assert.True(keeps || dst.Skip(p * 3).Take(3).All(v => v == 0), "a pixel neither kept nor black");
							if (p % 4 < 2)
								Assert.True(keeps, "the marked area itself is dropped by norm " + c.Norm);
							else if (keeps)
								kept += "ABCD"[(p / 4) * 2 + p % 4 - 2];
						}
						Assert.Equal(c.Kept, new string(kept.OrderBy(ch => ch).ToArray()));
					}

					// A chart of one plain colour has no inverse for the Mahalanobis norm: nothing is kept.
					norms.SelectedIndex = 4;
					d.Call("ComboBoxNormType_SelectionChangeCommitted");
					// A single pixel gives a covariance of all zeros, whose determinant is 0, so
					// the chart lacks F_CC_VALID_MAHALANOBIS.
					d.MarkArea(3, 0, 3, 0);
					d.Call("ButtonExtraction_Click");
					// Every byte of m_img_dst must be 0, including the pixels the previous case
					// kept.
					Assert.All(d.Pixels("m_img_dst"), v => Assert.Equal(0, v));
				}
			});
		}

		// Jobs 6 and 7: save and load the colour chart.
		[Fact]
		public void SaveWritesTheMeasuredChartInTenLines()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					d.LoadFile(Ui.Png(NormImage));
					d.MarkArea(0, 0, 1, 1);
					// The chart that is saved is the one measured by this extraction from the area
					// at the left.
					d.Call("ButtonExtraction_Click");
					string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
					Assert.Equal(1, Ui.ChooseFile(path, () => d.Call("ButtonSaveParam_Click")));
					// The three means, the flag 3 (F_CC_CALCULATED_VARIANCE with
					// F_CC_VALID_MAHALANOBIS, as the determinant 256 is positive), then the
					// covariance terms s00, s01, s02, s11, s12, s22.
					Assert.Equal(new double[] { 100, 100, 100, 3, 8, 4, 4, 8, 4, 8 }, File.ReadAllLines(path).Select(double.Parse));
				}
			});
		}

		[Fact]
		public void SaveWhereNoFileCanBeMadeShowsTheError()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					// On Linux no ordinary file can be created under /proc, so the save must fail
					// and leave no file behind.
					string path = "/proc/" + Guid.NewGuid().ToString("N") + ".ini";
					List<string> boxes = Ui.MessageBoxes(() => Ui.ChooseFile(path, () => d.Call("ButtonSaveParam_Click")));
					Assert.Single(boxes);
					Assert.False(File.Exists(path));
				}
			});
		}

		[Fact]
		public void LoadPutsTheFilesChartInSlotZero()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
					// Written in the order that a save uses: the means 1.5, 2 and 3, the flag 1,
					// then the six covariance terms.
					File.WriteAllLines(path, new[] { 1.5, 2, 3, 1, 4, 5, 6, 7, 8, 9 }.Select(v => v.ToString()));
					Assert.Equal(1, Ui.ChooseFile(path, () => d.Call("ButtonLoadParam_Click")));
					F_COLOR_CHART chart = d.Get<F_COLOR_CHART_PTR>("m_PTRchartArray")[0];
					Assert.Equal(new[] { 1.5, 2, 3 }, chart.color);
					// The flag is taken from the file, and 1 is F_CC_CALCULATED_VARIANCE alone.
					Assert.Equal(f_colorcheck_flag.F_CC_CALCULATED_VARIANCE, chart.flag);
					Assert.Equal(new double[] { 4, 5, 6, 7, 8, 9 }, chart.mat);
				}
			});
		}

		[Fact]
		public void LoadOfANonNumericLineShowsTheErrorKeepsTheChartAndClosesTheFile()
		{
			Ui.Run(() =>
			{
				using (FormDriver d = new FormDriver())
				{
					string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
					File.WriteAllLines(path, new[] { "1.5", "two", "3" });
					List<string> boxes = Ui.MessageBoxes(() => Ui.ChooseFile(path, () => d.Call("ButtonLoadParam_Click")));
					Assert.Single(boxes);
					// Slot 0 still holds the zeroed chart that the form started with, so the means
					// read before the bad line are not kept.
					Assert.Equal(new double[3], d.Get<F_COLOR_CHART_PTR>("m_PTRchartArray")[0].color);
					// Opening with FileShare.None throws while any handle to the file stays open,
					// so this line checks that the failed load closed it.
					new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
				}
			});
		}
	}
}
