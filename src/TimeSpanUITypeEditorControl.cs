/*
 * A user control that edits a duration in whole minutes, with a text box above a track bar, and
 * keeps the two in step. Value reads the duration from the track bar as minutes and writes both
 * controls when set. Moving the slider rewrites the text as two hour digits, the current culture's
 * time separator and two minute digits. Typed text is parsed and pushed to the slider once it
 * reaches full length, and again when the box loses focus, where text that fails is reverted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	[ToolboxItem( false )]
	public class TimeSpanUITypeEditorControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TrackBar trackBar1;
		private TimeSpan defaultValue = TimeSpan.Zero;

		public TimeSpanUITypeEditorControl()
		{
			InitializeComponent();

			// Two hour digits, the separator and two minute digits, e.g. 5 characters when the
			// separator is ":".
			this.txtValue.MaxLength = 4 + this.TimeSeparator.Length;
		}

		private void InitializeComponent()
		{
			this.txtValue = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(150, 20);
			this.txtValue.TabIndex = 0;
			this.txtValue.Text = "";
			this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 20);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(150, 10);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 			
			// trackBar1
			//
			this.trackBar1.AutoSize = false;
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.trackBar1.Location = new System.Drawing.Point(0, 30);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(150, 18);
			this.trackBar1.TabIndex = 2;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.SizeChanged += new System.EventHandler(this.trackBar1_SizeChanged);
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// TimeSpanUITypeEditorControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.trackBar1,
																		  this.splitter1,
																		  this.txtValue});
			this.Name = "TimeSpanUITypeEditorControl";
			this.Size = new System.Drawing.Size(150, 50);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);

		}

		public TimeSpan DefaultValue
		{
			get
			{
				return this.defaultValue;
			}
			set
			{
				this.defaultValue = value;
			}
		}

		public int MinValue
		{
			get
			{
				return this.trackBar1.Minimum;
			}
			set
			{
				this.trackBar1.Minimum = value;
			}
		}

		public int MaxValue
		{
			get
			{
				return this.trackBar1.Maximum;
			}
			set
			{
				this.trackBar1.Maximum = value;
			}
		}

		public int LargeChange
		{
			get
			{
				return this.trackBar1.LargeChange;
			}
			set
			{
				this.trackBar1.LargeChange = value;
			}
		}

		public TimeSpan Value
		{
			get
			{
				return TimeSpan.FromMinutes(this.trackBar1.Value);
			}
			set
			{
				// The text is also set directly because ValueChanged does not fire when the slider
				// already holds this value; any fraction of a minute is dropped by the int cast.
				this.trackBar1.Value = (int)value.TotalMinutes;
				this.txtValue.Text = TimeSpanToString(value, this.TimeSeparator);
			}
		}

		private string TimeSeparator
		{
			get
			{
				return System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
			}
		}

		public static Size PreferredSize
		{
			get
			{
				return new Size(150,50);
			}
		}

		private static string TimeSpanToString( TimeSpan timeSpan, string timeSeparator )
		{
			int hours, minutes;
			StringBuilder sb = new StringBuilder(32);

			// Hours only carries 0 to 23, so exactly one day is shown as "24" rather than "00";
			// for example 90 minutes gives "01", the separator, then "30".
			if ( timeSpan.TotalDays == 1 )
				hours = 24;
			else
				hours = timeSpan.Hours;

			minutes = timeSpan.Minutes;

			sb.Append( hours.ToString("00") );
			sb.Append( timeSeparator );
			sb.Append( minutes.ToString("00") );

			return sb.ToString();
		}

		private void trackBar1_SizeChanged(object sender, System.EventArgs e)
		{
			TrackBar tb = sender as TrackBar;

			// height must be 18 for trackbar.
			//
			tb.Size = new Size(tb.Size.Width, 18);
		}

		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			TrackBar tb = sender as TrackBar;
			// Setting the text raises TextChanged, which parses it back and assigns the same
			// slider value, so no further ValueChanged follows.
			this.txtValue.Text = TimeSpanToString(TimeSpan.FromMinutes(tb.Value), this.TimeSeparator);
		}

		private void txtValue_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = sender as TextBox;

			try
			{
				TimeSpan timeSpan = TimeSpan.Parse( tb.Text );
				this.trackBar1.Value = (int)timeSpan.TotalMinutes;
			}
			catch
			{
				// Both a parse failure and a value outside the slider's range land here and
				// restore the text from the slider.
				tb.Text = TimeSpanToString(TimeSpan.FromMinutes(this.trackBar1.Value), this.TimeSeparator);
			}
		}

		private void txtValue_TextChanged(object sender, System.EventArgs e)
		{
			TextBox tb = sender as TextBox;
			string timeSpanString = tb.Text;

			// Only full-length text is parsed, so partial input never moves the slider; failures
			// are ignored until the box loses focus.
			if ( timeSpanString.Length == 4 + this.TimeSeparator.Length )
			{
				try
				{
					TimeSpan timeSpan = TimeSpan.Parse( timeSpanString );
					this.trackBar1.Value = (int)timeSpan.TotalMinutes;
				}
				catch
				{
				}
			}
		}
	}
}
