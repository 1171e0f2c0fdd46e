/*
 * Loads an image, measures a color chart (mean color, a six-value matrix and flags) over the
 * source image's window, and extracts the matching pixels into a second image that the viewer then
 * shows. Load starts the vision library and allocates one native chart, and FormClosed frees it
 * and tears the library down. In between, the buttons share m_PTRchartArray, m_NormType, m_Weight
 * and the two images. An extraction always measures the chart first and then runs the extraction
 * with it. The parameter buttons write that chart to a ten-line text file or read it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fvalgcli;
using FVIL;
using FVIL.Data;
using FVIL.File;
using FVIL.Forms;
using System.IO;

namespace ColorExtraction_Sample
{
	/// <summary>
	/// Holds the only chart slot, the chosen norm and the weight buffer; the handlers below read
	/// and replace them in place.
	/// </summary>
	public class Form_ColorExtraction_Sample : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.NumericUpDown NumericUpDownWeight3;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.NumericUpDown NumericUpDownWeight2;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.NumericUpDown NumericUpDownWeight1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.NumericUpDown NumericUpDownTolerance3;
		internal System.Windows.Forms.NumericUpDown NumericUpDownTolerance2;
		internal System.Windows.Forms.NumericUpDown NumericUpDownTolerance1;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Button ButtonSaveParam;
		internal System.Windows.Forms.ComboBox ComboBoxNormType;
		internal System.Windows.Forms.Button ButtonLoadParam;
		internal System.Windows.Forms.CheckBox CheckBoxSetArea;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.GroupBox GroupBox2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		internal System.Windows.Forms.Button ButtonLoadFile;
		internal System.Windows.Forms.Button ButtonExtraction;
		private FVIL.Forms.CFviImageView cFviImageView1;
		/// <summary>
		/// Native array with exactly one chart, allocated in Load. It is filled by measurement or
		/// by a parameter file, read by extraction and save, and disposed in FormClosed.
		/// </summary>
		private F_COLOR_CHART_PTR m_PTRchartArray;
		/// <summary>
		/// Starts at MAN0 so it matches combo index 0, because assigning SelectedIndex in code does
		/// not raise SelectionChangeCommitted.
		/// </summary>
		private f_colorcheck_norm_type m_NormType;
		/// <summary>
		/// Holds three weights only while the norm is MAN3; in every other case it is Zero, and
		/// fnColor_extract replaces it on each run.
		/// </summary>
		private DOUBLE_PTR m_Weight;
		/// <summary>
		/// Receives each loaded file; chart measurement and extraction both read it.
		/// </summary>
		private CFviImage m_img_src = new CFviImage();
		/// <summary>
		/// Resized to the source's size, type and channel count before every extraction.
		/// </summary>
		private CFviImage m_img_dst = new CFviImage();
		private FVIL.GDI.CFviOverlay m_overlay = new FVIL.GDI.CFviOverlay();
		/// <summary>
		/// Designer dialog used only by parameter loading, which resets its file name and filter on
		/// each click.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components = null;

		#region Form_ColorExtraction_Sample()
		/*===========================================================*/
		/// <summary>
		/// Form_ColorExtraction_Sampleのコンストラクタ
		/// 
		/// </summary>
		/*===========================================================*/
		public Form_ColorExtraction_Sample()
		{
			InitializeComponent();
		}
		#endregion

		#region Form_ColorExtraction_Sample_Shown(object sender, EventArgs e)
		/// <summary>
		/// Load has already run by now, so closing here still reaches FormClosed and its teardown.
		/// </summary>
		private void Form_ColorExtraction_Sample_Shown(object sender, System.EventArgs e)
		{
			dialogLicence dialog = new dialogLicence();
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				Close();
				return;
			}

			// Skipped when the licence is refused, because the form is closing.
			cFviImageView1.Image = m_img_src;
			m_overlay.Image = m_img_src;
		}
		#endregion

		#region Form_ColorExtraction_Sample_Load(object sender, EventArgs e)
		/// <summary>
		/// Runs before Shown, so the library is ready before the licence dialog appears.
		/// </summary>
		private void Form_ColorExtraction_Sample_Load(object sender, System.EventArgs e)
		{
			// 予め初期化しておかないとビューアのサイズを0に設定しても
			// 画像の拡縮処理を行ってしまい、エラー発生するため
			_SetUp.InitVisionLibrary();

			// Sets up the fnFIE layer before the chart buffer below is allocated.
			fvalgcli.api.fnFIE_setup();

			// 総合検査パラメータ初期化
			m_PTRchartArray = F_COLOR_CHART_PTR.alloc(1);
			m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN0;
			m_Weight = DOUBLE_PTR.Zero;

			// The item order must match the case numbers in
			// ComboBoxNormType_SelectionChangeCommitted, which maps index to norm.
			ComboBoxNormType.Items.Clear();
			ComboBoxNormType.Items.Add("チェビシェフノルム");			// api.F_CC_NORM_MAN0
			ComboBoxNormType.Items.Add("マンハッタンノルム");			// api.F_CC_NORM_MAN1
			ComboBoxNormType.Items.Add("ユークリッドノルム");			// api.F_CC_NORM_MAN2
			ComboBoxNormType.Items.Add("重み付きユークリッドノルム");	// api.F_CC_NORM_MAN3
			ComboBoxNormType.Items.Add("マハラノビスノルム");			// api.F_CC_NORM_MAN4
			ComboBoxNormType.Items.Add("分散基準");					// api.F_CC_NORM_PERMISSIBLE_RANGE1
			ComboBoxNormType.Items.Add("許容範囲基準");				// api.F_CC_NORM_PERMISSIBLE_RANGE2
			ComboBoxNormType.SelectedIndex = 0;
			

			// Mirrors case 0 of the norm switch: only the first tolerance is editable and no
			// weights are.
			NumericUpDownWeight1.Enabled = false;
			NumericUpDownWeight2.Enabled = false;
			NumericUpDownWeight3.Enabled = false;

			NumericUpDownTolerance2.Enabled = false;
			NumericUpDownTolerance3.Enabled = false;
		}
		#endregion
		#region Form_ColorExtraction_Sample_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		/// <summary>
		/// The native chart and weight buffers are released before fnFIE_teardown unloads the
		/// library.
		/// </summary>
		private void Form_ColorExtraction_Sample_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// 解放( デストラクタが呼ばれない ）＆アンロード
			m_PTRchartArray.Dispose();
			m_Weight.Dispose();
			fvalgcli.api.fnFIE_teardown();
		}
		#endregion

		#region private void ButtonLoadFile_Click(object sender, EventArgs e)
		/// <summary>
		/// 画像ファイルの読込
		/// </summary>
		private void ButtonLoadFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();

			// The first entry combines every supported extension and is the default filter.
			dlg.Filter = "画像ファイル(*.bmp;*.dib;*.png;*.jpg;*.jpeg;*.tif;*.tiff;*.raw;*.pat)|*.bmp;*.dib;*.png;*.jpg;*.jpeg;*.tif;*.tiff;*.raw;*.pat";
			dlg.Filter += "|Bitmap ファイル (*.bmp;*.dib)|*.bmp;*.dib";
			dlg.Filter += "|Png ファイル (*.png)|*.png";
			dlg.Filter += "|Jpeg ファイル (*.jpg;*.jpeg)|*.jpg;*.jpeg";
			dlg.Filter += "|Tiff ファイル (*.tif;*.tiff)|*.tif;*.tiff";
			dlg.Filter += "|Raw ファイル (*.raw)|*.raw";
			dlg.Filter += "|すべてのファイル (*.*)|*.*";

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					// Requests 24-bit pixel mode for every file, whatever its stored format.
					FVIL.File.Function.LoadImageFile(dlg.FileName, m_img_src, PixelMode.Pixel24);
					cFviImageView1.Image = m_img_src;
					cFviImageView1.FitImageSize();
                    cFviImageView1.Refresh();
				}
				catch (FVIL.CFviException cFviEx)
				{
					// Library exceptions report their numeric code; any other exception shows its
					// message.
					MessageBox.Show(String.Format("ErrorCode={0}", cFviEx.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
                // Runs after a failure too, so the view redraws whatever image it still holds.
                cFviImageView1.Refresh();
            }
			return;
		}
		#endregion

		#region private void CheckBoxSetArea_CheckedChanged(object sender, System.EventArgs e)
		/// <summary>
		/// The view may still show the extraction result, so it is rebound to the source before the
		/// processing-area overlay is turned on.
		/// </summary>
		private void CheckBoxSetArea_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBoxSetArea.Checked == true)
			{
				cFviImageView1.Image = m_img_src;
				cFviImageView1.SetOverlayActive(FVIL.Forms.OverlayMode.PROCAREA, true);
			}
			else
			{
				cFviImageView1.SetOverlayActive(FVIL.Forms.OverlayMode.PROCAREA, false);
			}
            cFviImageView1.Refresh();
		}
		#endregion

		#region private void ButtonExtraction_Click(object sender, System.EventArgs e)
		/// <summary>
		/// The chart is remeasured from the current image on every click, so it replaces a chart
		/// loaded from a file. Both helpers catch their own errors, so extraction still runs when
		/// measurement fails. Unchecking the box raises CheckedChanged only if it was checked; that
		/// handler then hides the overlay.
		/// </summary>
		private void ButtonExtraction_Click(object sender, System.EventArgs e)
		{
			fn_get_color_chart();
			fnColor_extract();
			CheckBoxSetArea.Checked = false;
		}
		#endregion

		#region private void fn_get_color_chart()
		/// <summary>
		/// Cuts a child image at the source's Window rectangle and computes the chart from it into
		/// m_PTRchartArray.
		/// </summary>
		private void fn_get_color_chart()
		{
			try
			{
				// 色計測範囲が設定されていない場合は，初期化時に画像サイズで自動設定

				int iOfSetX = m_img_src.Window.X;
				// Window gives the offset and size used for the child image; for example X=10,
				// Y=20, W=100, H=50 measures only that 100×50 block.
				int iOfSetY = m_img_src.Window.Y;
				int iWidth = m_img_src.Window.Width;
				int iHeight = m_img_src.Window.Height;

				// 処理用の画像バッファを生成する
				FHANDLE fieImg_parts = fvalgcli.api.fnFIE_img_child_alloc(m_img_src.GetFIE(), iOfSetX, iOfSetY, iWidth, iHeight);

				// 処理を行う
				fvalgcli.api.fnFIE_colorchart_calc_image(fieImg_parts, (FHANDLE)IntPtr.Zero, m_PTRchartArray);

				// 処理用の画像バッファを解放する
				fieImg_parts.Dispose();
			}
			catch (FVIL.CFviException cFviEx)
			{
				MessageBox.Show(String.Format("ErrorCode={0}", cFviEx.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region private void fnColor_extract()
		/// <summary>
		/// Builds the destination and the tolerance and weight buffers from the current controls,
		/// runs fnFIE_color_extraction with the chart and the current norm, then shows the result.
		/// </summary>
		private void fnColor_extract()
		{
			try
			{
				DOUBLE_PTR delta_ptr = DOUBLE_PTR.Zero;

				// 出力画像をソース画像と同じサイズにする
				int width = m_img_src.HorzSize;
				int height = m_img_src.VertSize;
				ImageType imgType = m_img_src.ImageType;
				int channel = m_img_src.Channel;
				m_img_dst.SetSize(width, height, imgType, channel);

				// 許容範囲の設定
				delta_ptr = DOUBLE_PTR.alloc(3);
				// All three tolerances are sent for every norm. For norms 0–4 only the first field
				// is editable, so the other two keep their last values (10 by default).
				delta_ptr[0] = (double)NumericUpDownTolerance1.Value;
				delta_ptr[1] = (double)NumericUpDownTolerance2.Value;
				delta_ptr[2] = (double)NumericUpDownTolerance3.Value;
					
				// Weights are rebuilt on each run from the three fields (1, 1, 1 by default),
				// after the previous buffer is released.
				if (m_NormType == f_colorcheck_norm_type.F_CC_NORM_MAN3)
				{
					// 重み付きユークリッド距離の設定
					m_Weight.Dispose();
					m_Weight = DOUBLE_PTR.alloc(3);
					m_Weight[0] = (double)NumericUpDownWeight1.Value;
					m_Weight[1] = (double)NumericUpDownWeight2.Value;
					m_Weight[2] = (double)NumericUpDownWeight3.Value;
				}
				else
				{
					// Any norm other than MAN3 releases the old weights and passes Zero instead.
					m_Weight.Dispose();
					m_Weight = DOUBLE_PTR.Zero;
				}

				// 色抽出を行う
                // process_mode = 1を通常の色検査処理という
                fvalgcli.api.fnFIE_color_extraction(m_img_src.GetFIE(), m_img_dst.GetFIE(), m_PTRchartArray, 1, m_NormType, m_Weight, delta_ptr, true);
				
				// 画像取得
				cFviImageView1.SetOverlayActive(FVIL.Forms.OverlayMode.PROCAREA, false);
				cFviImageView1.Image = m_img_dst;
                // The viewer now shows the result; checking the area box switches it back to the
                // source.
                cFviImageView1.Refresh();

				// 解放
				delta_ptr.Dispose();
			}
			catch (FVIL.CFviException cFviEx)
			{
				MessageBox.Show(String.Format("ErrorCode={0}", cFviEx.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region private void ComboBoxNormType_SelectionChangeCommitted(object sender, System.EventArgs e)
		/// <summary>
		/// ノルムタイプ選択
		/// </summary>
		private void ComboBoxNormType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Indexes 5 and 6 enable all three tolerances and index 3 alone enables the weights.
			// There is no default, so an index outside 0–6 leaves every setting unchanged.
			switch (ComboBoxNormType.SelectedIndex)
			{
				case 0:	// 0.チェビシェフノルム：max
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN0;
					NumericUpDownTolerance2.Enabled = false;
					NumericUpDownTolerance3.Enabled = false;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
				case 1:	// 1.マンハッタンノルム：平均値
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN1;
					NumericUpDownTolerance2.Enabled = false;
					NumericUpDownTolerance3.Enabled = false;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
				case 2:	// 2.ユークリッドノルム
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN2;
					NumericUpDownTolerance2.Enabled = false;
					NumericUpDownTolerance3.Enabled = false;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
				case 3:	// 3.重み付きユークリッドノルム
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN3;
					NumericUpDownTolerance2.Enabled = false;
					NumericUpDownTolerance3.Enabled = false;
					NumericUpDownWeight1.Enabled = true;
					NumericUpDownWeight2.Enabled = true;
					NumericUpDownWeight3.Enabled = true;
					break;
				case 4:	// 4.マハラノビスノルム
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_MAN4;
					NumericUpDownTolerance2.Enabled = false;
					NumericUpDownTolerance3.Enabled = false;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
				case 5:	// 5.分散基準
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_PERMISSIBLE_RANGE1;
					NumericUpDownTolerance2.Enabled = true;
					NumericUpDownTolerance3.Enabled = true;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
				case 6:	// 6.許容範囲基準
					m_NormType = f_colorcheck_norm_type.F_CC_NORM_PERMISSIBLE_RANGE2;
					NumericUpDownTolerance2.Enabled = true;
					NumericUpDownTolerance3.Enabled = true;
					NumericUpDownWeight1.Enabled = false;
					NumericUpDownWeight2.Enabled = false;
					NumericUpDownWeight3.Enabled = false;
					break;
			}
		}
		#endregion

		#region private void ButtonLoadParam_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Reads ten lines in the order ButtonSaveParam_Click writes them: three color values, the
		/// flag as an integer, and six matrix values. The chart is stored only after every line
		/// parses, so a short or malformed file leaves the previous chart unchanged. Past end of
		/// file ReadLine returns null, and Parse then throws.
		/// </summary>
		private void ButtonLoadParam_Click(object sender, System.EventArgs e)
		{

			// パラメータファイルから色情報（平均値と共分散行列と判定条件）を読み込む
			// パラメータが保存されているパラメータファイルを指定する
			F_COLOR_CHART chart = F_COLOR_CHART.init();

			// Each click starts from param.ini with the ini filter.
			openFileDialog1.FileName = "param.ini";
			openFileDialog1.Filter = "ini ファイル (*.ini)|*.ini";
			openFileDialog1.DefaultExt = "*.ini";

			if (openFileDialog1.FileNames.Length > 0)
			{
				if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
				{
					try
					{
						using (StreamReader rdr = new StreamReader(openFileDialog1.FileName))
						{
							// double.Parse uses the current culture, so a file must be read with the
							// same decimal separator it was written with.
							chart.color[0] = double.Parse(rdr.ReadLine());
							chart.color[1] = double.Parse(rdr.ReadLine());
							chart.color[2] = double.Parse(rdr.ReadLine());
							// The flag is stored as a plain integer and is cast back to the enum.
							chart.flag = (f_colorcheck_flag)int.Parse(rdr.ReadLine());
							chart.mat[0] = double.Parse(rdr.ReadLine());
							chart.mat[1] = double.Parse(rdr.ReadLine());
							chart.mat[2] = double.Parse(rdr.ReadLine());
							chart.mat[3] = double.Parse(rdr.ReadLine());
							chart.mat[4] = double.Parse(rdr.ReadLine());
							chart.mat[5] = double.Parse(rdr.ReadLine());
							// Overwrites the only chart slot; the next extraction measures again
							// and replaces it.
							m_PTRchartArray[0] = chart;
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

		}
		#endregion


		#region private void ButtonSaveParam_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Writes the chart in the ten-line layout that ButtonLoadParam_Click reads, using the
		/// current culture's number format.
		/// </summary>
		private void ButtonSaveParam_Click(object sender, System.EventArgs e)
		{

			// パラメータファイルに色情報（平均値と共分散行列と判定条件）を書き込む
			// パラメータが保存されているパラメータファイルを指定する
			int flg = 0;
			string str;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "param.ini";
            dlg.Filter = "ini ファイル (*.ini)|*.ini";
            dlg.DefaultExt = "*.ini";
			// Asks before an existing file is replaced.
			dlg.OverwritePrompt = true;

			if (dlg.FileNames.Length > 0)
			{
				if (dlg.ShowDialog() != DialogResult.Cancel)
				{
					try
					{
						using (StreamWriter wtr = new StreamWriter(dlg.FileName))
						{
							wtr.WriteLine(m_PTRchartArray[0].color[0]);
							wtr.WriteLine(m_PTRchartArray[0].color[1]);
							wtr.WriteLine(m_PTRchartArray[0].color[2]);

							// フラグ処理
							// 下位ビットを検索し計算結果の有無を検査
							str = m_PTRchartArray[0].flag.ToString();
							// Looks for each flag name in the enum's text and sets that bit in the
							// written integer. Only these two bits can reach the file; any other
							// bit in the flag is dropped.
							if (str.IndexOf("F_CC_CALCULATED_VARIANCE") >= 0)
							{
								// F_CC_CALCULATED_VARIANCE
								flg |= (int)f_colorcheck_flag.F_CC_CALCULATED_VARIANCE;  // 計算実施済みフラグON
							}
							// 下位ビットを検索しマハラノビスの有無を検査
							if (str.IndexOf("F_CC_VALID_MAHALANOBIS") >= 0)
							{
								// F_CC_VALID_MAHALANOBIS
								flg |= (int)f_colorcheck_flag.F_CC_VALID_MAHALANOBIS;    // マハラノビス行列有効フラグ
							}
							// Written as a decimal integer, so the load side's int.Parse and enum
							// cast restore these bits.
							wtr.WriteLine(flg.ToString());

							// Writes all six matrix values in index order, after the flag line.
							wtr.WriteLine(m_PTRchartArray[0].mat[0]);
							wtr.WriteLine(m_PTRchartArray[0].mat[1]);
							wtr.WriteLine(m_PTRchartArray[0].mat[2]);
							wtr.WriteLine(m_PTRchartArray[0].mat[3]);
							wtr.WriteLine(m_PTRchartArray[0].mat[4]);
							wtr.WriteLine(m_PTRchartArray[0].mat[5]);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees only the designer components; the native chart and weight buffers are released
			// in FormClosed.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ■Windows フォーム デザイナで生成されたコード
		#region InitializeComponent()
		/// <summary>
		/// Designer layout. Every NumericUpDown has two decimal places and a maximum of 4294967295,
		/// because its decimal has all 32 low bits set. The tolerances start at 10 and the weights
		/// at 1. The viewer's display is sized 675×568 with a 640×480 image size, and its
		/// processing-area overlay starts inactive.
		/// </summary>
		private void InitializeComponent()
		{
			FVIL.GDI.CFviDisplay cFviDisplay1 = new FVIL.GDI.CFviDisplay();
			FVIL.GDI.CFviGdiBrush cFviGdiBrush1 = new FVIL.GDI.CFviGdiBrush();
			FVIL.GDI.CFviDrawAscope cFviDrawAscope1 = new FVIL.GDI.CFviDrawAscope();
			FVIL.GDI.CFviDrawGrid cFviDrawGrid1 = new FVIL.GDI.CFviDrawGrid();
			FVIL.GDI.CFviDrawPatternModify cFviDrawPatternModify1 = new FVIL.GDI.CFviDrawPatternModify();
			FVIL.GDI.CFviDrawPatternRegist cFviDrawPatternRegist1 = new FVIL.GDI.CFviDrawPatternRegist();
			FVIL.GDI.CFviGdiPoint cFviGdiPoint1 = new FVIL.GDI.CFviGdiPoint();
			FVIL.GDI.CFviGdiBrush cFviGdiBrush2 = new FVIL.GDI.CFviGdiBrush();
			FVIL.GDI.CFviGdiPen cFviGdiPen1 = new FVIL.GDI.CFviGdiPen();
			FVIL.GDI.CFviGdiRectangle cFviGdiRectangle1 = new FVIL.GDI.CFviGdiRectangle();
			FVIL.GDI.CFviGdiBrush cFviGdiBrush3 = new FVIL.GDI.CFviGdiBrush();
			FVIL.GDI.CFviGdiPen cFviGdiPen2 = new FVIL.GDI.CFviGdiPen();
			FVIL.GDI.CFviDrawProcarea cFviDrawProcarea1 = new FVIL.GDI.CFviDrawProcarea();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.NumericUpDownWeight3 = new System.Windows.Forms.NumericUpDown();
			this.Label6 = new System.Windows.Forms.Label();
			this.NumericUpDownWeight2 = new System.Windows.Forms.NumericUpDown();
			this.Label7 = new System.Windows.Forms.Label();
			this.NumericUpDownWeight1 = new System.Windows.Forms.NumericUpDown();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.NumericUpDownTolerance3 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDownTolerance2 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDownTolerance1 = new System.Windows.Forms.NumericUpDown();
			this.Label1 = new System.Windows.Forms.Label();
			this.ButtonSaveParam = new System.Windows.Forms.Button();
			this.ComboBoxNormType = new System.Windows.Forms.ComboBox();
			this.ButtonLoadParam = new System.Windows.Forms.Button();
			this.CheckBoxSetArea = new System.Windows.Forms.CheckBox();
			this.ButtonLoadFile = new System.Windows.Forms.Button();
			this.ButtonExtraction = new System.Windows.Forms.Button();
			this.cFviImageView1 = new FVIL.Forms.CFviImageView();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight1)).BeginInit();
			this.GroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.GroupBox1);
			this.splitContainer1.Panel1.Controls.Add(this.ButtonLoadFile);
			this.splitContainer1.Panel1.Controls.Add(this.ButtonExtraction);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.cFviImageView1);
			this.splitContainer1.Size = new System.Drawing.Size(924, 575);
			this.splitContainer1.SplitterDistance = 238;
			this.splitContainer1.TabIndex = 0;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.GroupBox3);
			this.GroupBox1.Controls.Add(this.GroupBox2);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.ButtonSaveParam);
			this.GroupBox1.Controls.Add(this.ComboBoxNormType);
			this.GroupBox1.Controls.Add(this.ButtonLoadParam);
			this.GroupBox1.Controls.Add(this.CheckBoxSetArea);
			this.GroupBox1.Location = new System.Drawing.Point(16, 59);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(206, 504);
			this.GroupBox1.TabIndex = 15;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "色票";
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.Label5);
			this.GroupBox3.Controls.Add(this.NumericUpDownWeight3);
			this.GroupBox3.Controls.Add(this.Label6);
			this.GroupBox3.Controls.Add(this.NumericUpDownWeight2);
			this.GroupBox3.Controls.Add(this.Label7);
			this.GroupBox3.Controls.Add(this.NumericUpDownWeight1);
			this.GroupBox3.Location = new System.Drawing.Point(16, 343);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(175, 134);
			this.GroupBox3.TabIndex = 11;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "重み係数";
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(16, 100);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(17, 12);
			this.Label5.TabIndex = 8;
			this.Label5.Text = "3：";
			// 
			// NumericUpDownWeight3
			// 
			this.NumericUpDownWeight3.DecimalPlaces = 2;
			this.NumericUpDownWeight3.Location = new System.Drawing.Point(39, 97);
			this.NumericUpDownWeight3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownWeight3.Name = "NumericUpDownWeight3";
			this.NumericUpDownWeight3.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownWeight3.TabIndex = 5;
			this.NumericUpDownWeight3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownWeight3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(16, 66);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(17, 12);
			this.Label6.TabIndex = 7;
			this.Label6.Text = "2：";
			// 
			// NumericUpDownWeight2
			// 
			this.NumericUpDownWeight2.DecimalPlaces = 2;
			this.NumericUpDownWeight2.Location = new System.Drawing.Point(39, 62);
			this.NumericUpDownWeight2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownWeight2.Name = "NumericUpDownWeight2";
			this.NumericUpDownWeight2.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownWeight2.TabIndex = 4;
			this.NumericUpDownWeight2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownWeight2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(16, 31);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(17, 12);
			this.Label7.TabIndex = 6;
			this.Label7.Text = "1：";
			// 
			// NumericUpDownWeight1
			// 
			this.NumericUpDownWeight1.DecimalPlaces = 2;
			this.NumericUpDownWeight1.Location = new System.Drawing.Point(39, 27);
			this.NumericUpDownWeight1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownWeight1.Name = "NumericUpDownWeight1";
			this.NumericUpDownWeight1.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownWeight1.TabIndex = 3;
			this.NumericUpDownWeight1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownWeight1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.Label2);
			this.GroupBox2.Controls.Add(this.NumericUpDownTolerance3);
			this.GroupBox2.Controls.Add(this.NumericUpDownTolerance2);
			this.GroupBox2.Controls.Add(this.NumericUpDownTolerance1);
			this.GroupBox2.Location = new System.Drawing.Point(16, 193);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(175, 128);
			this.GroupBox2.TabIndex = 10;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "許容範囲";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(17, 97);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(17, 12);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "3：";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(17, 63);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(17, 12);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "2：";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(17, 28);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(17, 12);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "1：";
			// 
			// NumericUpDownTolerance3
			// 
			this.NumericUpDownTolerance3.DecimalPlaces = 2;
			this.NumericUpDownTolerance3.Location = new System.Drawing.Point(40, 94);
			this.NumericUpDownTolerance3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownTolerance3.Name = "NumericUpDownTolerance3";
			this.NumericUpDownTolerance3.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownTolerance3.TabIndex = 2;
			this.NumericUpDownTolerance3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownTolerance3.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// NumericUpDownTolerance2
			// 
			this.NumericUpDownTolerance2.DecimalPlaces = 2;
			this.NumericUpDownTolerance2.Location = new System.Drawing.Point(40, 59);
			this.NumericUpDownTolerance2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownTolerance2.Name = "NumericUpDownTolerance2";
			this.NumericUpDownTolerance2.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownTolerance2.TabIndex = 1;
			this.NumericUpDownTolerance2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownTolerance2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// NumericUpDownTolerance1
			// 
			this.NumericUpDownTolerance1.DecimalPlaces = 2;
			this.NumericUpDownTolerance1.Location = new System.Drawing.Point(40, 24);
			this.NumericUpDownTolerance1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.NumericUpDownTolerance1.Name = "NumericUpDownTolerance1";
			this.NumericUpDownTolerance1.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownTolerance1.TabIndex = 0;
			this.NumericUpDownTolerance1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumericUpDownTolerance1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(13, 122);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(65, 12);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "ノルムタイプ：";
			// 
			// ButtonSaveParam
			// 
			this.ButtonSaveParam.Location = new System.Drawing.Point(106, 67);
			this.ButtonSaveParam.Name = "ButtonSaveParam";
			this.ButtonSaveParam.Size = new System.Drawing.Size(80, 30);
			this.ButtonSaveParam.TabIndex = 5;
			this.ButtonSaveParam.Text = "色票保存";
			this.ButtonSaveParam.UseVisualStyleBackColor = true;
			this.ButtonSaveParam.Click += new System.EventHandler(this.ButtonSaveParam_Click);
			// 
			// ComboBoxNormType
			// 
			this.ComboBoxNormType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxNormType.FormattingEnabled = true;
			this.ComboBoxNormType.Location = new System.Drawing.Point(34, 146);
			this.ComboBoxNormType.Name = "ComboBoxNormType";
			this.ComboBoxNormType.Size = new System.Drawing.Size(121, 20);
			this.ComboBoxNormType.TabIndex = 6;
			this.ComboBoxNormType.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxNormType_SelectionChangeCommitted);
			// 
			// ButtonLoadParam
			// 
			this.ButtonLoadParam.Location = new System.Drawing.Point(15, 67);
			this.ButtonLoadParam.Name = "ButtonLoadParam";
			this.ButtonLoadParam.Size = new System.Drawing.Size(80, 30);
			this.ButtonLoadParam.TabIndex = 4;
			this.ButtonLoadParam.Text = "色票読込";
			this.ButtonLoadParam.UseVisualStyleBackColor = true;
			this.ButtonLoadParam.Click += new System.EventHandler(this.ButtonLoadParam_Click);
			// 
			// CheckBoxSetArea
			// 
			this.CheckBoxSetArea.AutoSize = true;
			this.CheckBoxSetArea.Location = new System.Drawing.Point(15, 25);
			this.CheckBoxSetArea.Name = "CheckBoxSetArea";
			this.CheckBoxSetArea.Size = new System.Drawing.Size(120, 16);
			this.CheckBoxSetArea.TabIndex = 0;
			this.CheckBoxSetArea.Text = "色票処理範囲設定";
			this.CheckBoxSetArea.UseVisualStyleBackColor = true;
			this.CheckBoxSetArea.CheckedChanged += new System.EventHandler(this.CheckBoxSetArea_CheckedChanged);
			// 
			// ButtonLoadFile
			// 
			this.ButtonLoadFile.Location = new System.Drawing.Point(16, 12);
			this.ButtonLoadFile.Name = "ButtonLoadFile";
			this.ButtonLoadFile.Size = new System.Drawing.Size(90, 30);
			this.ButtonLoadFile.TabIndex = 14;
			this.ButtonLoadFile.Text = "Load File";
			this.ButtonLoadFile.UseVisualStyleBackColor = true;
			this.ButtonLoadFile.Click += new System.EventHandler(this.ButtonLoadFile_Click);
			// 
			// ButtonExtraction
			// 
			this.ButtonExtraction.Location = new System.Drawing.Point(122, 12);
			this.ButtonExtraction.Name = "ButtonExtraction";
			this.ButtonExtraction.Size = new System.Drawing.Size(90, 30);
			this.ButtonExtraction.TabIndex = 13;
			this.ButtonExtraction.Text = "色抽出実行";
			this.ButtonExtraction.UseVisualStyleBackColor = true;
			this.ButtonExtraction.Click += new System.EventHandler(this.ButtonExtraction_Click);
			// 
			// cFviImageView1
			// 
			this.cFviImageView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			cFviDisplay1.BackBufferMode = FVIL.GDI.BackBufferMode.None;
			cFviDisplay1.BackBufferSize = new System.Drawing.Size(0, 0);
			cFviGdiBrush1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiBrush1.Hatch = FVIL.GDI.HatchStyle.None;
			cFviGdiBrush1.Style = FVIL.GDI.BrushStyle.Solid;
			cFviDisplay1.Background = cFviGdiBrush1;
			cFviDisplay1.BkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			cFviDisplay1.BkMode = FVIL.GDI.BkMode.OPAQUE;
			cFviDisplay1.DisplayChannel = 0;
			cFviDisplay1.DisplayRect = new System.Drawing.Rectangle(0, 0, 675, 568);
			cFviDisplay1.EssentialMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			cFviDisplay1.EssentialMaskEnable = false;
			cFviDisplay1.HalftoneMode = false;
			cFviDisplay1.ImageSize = new System.Drawing.Size(640, 480);
			cFviDisplay1.Magnification = 1;
			cFviDisplay1.MaskAlpha = ((byte)(127));
			cFviDisplay1.MaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviDisplay1.MaskEnable = false;
			cFviDrawAscope1.Active = false;
			cFviDrawAscope1.Enable = false;
			cFviDrawAscope1.Scaling = false;
			cFviDrawAscope1.ScalingMode = FVIL.GDI.ScalingMode.Destination;
			cFviDisplay1.OverlayAscope = cFviDrawAscope1;
			cFviDrawGrid1.Active = false;
			cFviDrawGrid1.Enable = false;
			cFviDrawGrid1.Scaling = false;
			cFviDrawGrid1.ScalingMode = FVIL.GDI.ScalingMode.Source;
			cFviDisplay1.OverlayGrid = cFviDrawGrid1;
			cFviDrawPatternModify1.Active = false;
			cFviDrawPatternModify1.ColorEssential = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			cFviDrawPatternModify1.ColorMask = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviDrawPatternModify1.Enable = false;
			cFviDrawPatternModify1.MaskBit = FVIL.Data.Pattern.MaskBit.Bit2;
			cFviDrawPatternModify1.MaskCursorMode = FVIL.GDI.MaskCursorMode.Rectangle;
			cFviDrawPatternModify1.MaskCursorSize = new System.Drawing.Size(1, 1);
			cFviDrawPatternModify1.Scaling = true;
			cFviDrawPatternModify1.ScalingMode = FVIL.GDI.ScalingMode.Source;
			cFviDisplay1.OverlayPatternModify = cFviDrawPatternModify1;
			cFviDrawPatternRegist1.Active = false;
			cFviGdiPoint1.BkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiPoint1.BkMode = FVIL.GDI.BkMode.TRANSPARENT;
			cFviGdiBrush2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiBrush2.Hatch = FVIL.GDI.HatchStyle.None;
			cFviGdiBrush2.Style = FVIL.GDI.BrushStyle.Solid;
			cFviGdiPoint1.Brush = cFviGdiBrush2;
			cFviGdiPoint1.Enable = true;
			cFviGdiPen1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiPen1.Style = FVIL.GDI.PenStyle.Solid;
			cFviGdiPen1.Width = ((uint)(1));
			cFviGdiPoint1.Pen = cFviGdiPen1;
			cFviGdiPoint1.Select = false;
			cFviGdiPoint1.Size = new System.Drawing.Size(10, 10);
			cFviGdiPoint1.Style = FVIL.GDI.FigureStyle.Rectangle;
			cFviGdiPoint1.X = 10;
			cFviGdiPoint1.Y = 10;
			cFviDrawPatternRegist1.CenterMark = cFviGdiPoint1;
			cFviDrawPatternRegist1.Enable = false;
			cFviGdiRectangle1.BkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiRectangle1.BkMode = FVIL.GDI.BkMode.TRANSPARENT;
			cFviGdiRectangle1.Bottom = 100;
			cFviGdiBrush3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			cFviGdiBrush3.Hatch = FVIL.GDI.HatchStyle.None;
			cFviGdiBrush3.Style = FVIL.GDI.BrushStyle.Solid;
			cFviGdiRectangle1.Brush = cFviGdiBrush3;
			cFviGdiRectangle1.Enable = true;
			cFviGdiRectangle1.FillAlpha = ((byte)(63));
			cFviGdiRectangle1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			cFviGdiRectangle1.FillEnable = true;
			cFviGdiRectangle1.Left = 10;
			cFviGdiPen2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			cFviGdiPen2.Style = FVIL.GDI.PenStyle.Solid;
			cFviGdiPen2.Width = ((uint)(1));
			cFviGdiRectangle1.Pen = cFviGdiPen2;
			cFviGdiRectangle1.Right = 100;
			cFviGdiRectangle1.RoundSize = new System.Drawing.Size(0, 0);
			cFviGdiRectangle1.Select = false;
			cFviGdiRectangle1.Top = 10;
			cFviDrawPatternRegist1.RegistRect = cFviGdiRectangle1;
			cFviDrawPatternRegist1.Scaling = true;
			cFviDrawPatternRegist1.ScalingMode = FVIL.GDI.ScalingMode.Destination;
			cFviDisplay1.OverlayPatternRegist = cFviDrawPatternRegist1;
			cFviDrawProcarea1.Active = false;
			cFviDrawProcarea1.Enable = false;
			cFviDrawProcarea1.Scaling = false;
			cFviDrawProcarea1.ScalingMode = FVIL.GDI.ScalingMode.Source;
			cFviDisplay1.OverlayProcarea = cFviDrawProcarea1;
			cFviDisplay1.PixelMode = FVIL.PixelMode.Pixel8;
			this.cFviImageView1.Display = cFviDisplay1;
			this.cFviImageView1.EnableMouseGrip = false;
			this.cFviImageView1.EnableScrollBar = true;
			this.cFviImageView1.FocusMode = FVIL.Forms.FocusMode.RightTop;
			this.cFviImageView1.Image = null;
			this.cFviImageView1.Location = new System.Drawing.Point(4, 4);
			this.cFviImageView1.Name = "cFviImageView1";
			this.cFviImageView1.Size = new System.Drawing.Size(675, 568);
			this.cFviImageView1.TabIndex = 0;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// Form_ColorExtraction_Sample
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(924, 575);
			this.Controls.Add(this.splitContainer1);
			this.Name = "Form_ColorExtraction_Sample";
			this.Text = "Color Extraction Sample";
			this.Load += new System.EventHandler(this.Form_ColorExtraction_Sample_Load);
			this.Shown += new System.EventHandler(this.Form_ColorExtraction_Sample_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ColorExtraction_Sample_FormClosed);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWeight1)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTolerance1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
