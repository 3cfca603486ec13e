/*
 * Pairs a track bar with a decimal up-down box so that either one edits a single value, and relays
 * changes through the control's own ValueChanged event. The box leads. A user scroll writes into
 * the box, and the box's change handler pushes the rounded value back to the track bar before
 * raising ValueChanged. The range and Value setters feed both controls, and the track bar gets
 * integers rounded by Convert.ToInt32. UpdateLayout runs on every Layout event and when
 * Orientation or Title changes, showing or hiding the title and sizing the track bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridgeTest.Controls
{
	public class NumericSlider : System.Windows.Forms.UserControl
	{
		public NumericSlider()
		{
			InitializeComponent();
			SystemStyle.SetFlatStyleSystem( this );
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Controls TrackBar Orientation Property")]
		public Orientation Orientation
		{
			get { return trackBar.Orientation; }
			set
			{
				trackBar.Orientation = value;
				UpdateLayout();
			}
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Controls TrackBar TickStyle Property")]
		public TickStyle TickStyle
		{
			get { return trackBar.TickStyle; }
			set
			{
				trackBar.TickStyle = value;
			}
		}

		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("The text contained in the control")]
		public string Label
		{
			// Keeps the control's Text and the title label's text equal; the label is on screen
			// only while Title is true.
			get { return this.Text; }
			set
			{
				this.Text = value;
				label.Text = this.Text;
			}
		}

		private bool titleEnabled = false;
		[CategoryAttribute("Appearance"), DescriptionAttribute("Controls whether control title appears")]
		public bool Title
		{
			get { return titleEnabled; }
			set
			{
				titleEnabled = value;
				UpdateLayout();
			}
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Controls TrackBar LargeChange Property")]
		public int LargeChange
		{
			get { return trackBar.LargeChange; }
			set
			{
				trackBar.LargeChange = value;
			}
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Controls TrackBar Maximum Property")]
		public double Maximum
		{
			// Returns the track bar's integer bound, so a maximum set to 10.75 reads back as 11
			// while the box still stops at 10.75.
			get { return trackBar.Maximum; }
			set
			{
				trackBar.Maximum = Convert.ToInt32(value);
				numericEditor.Maximum = Convert.ToDecimal(value);
			}
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Controls TrackBar Minimum Property")]
		public double Minimum
		{
			get { return trackBar.Minimum; }
			set
			{
				trackBar.Minimum = Convert.ToInt32(value);
				numericEditor.Minimum = Convert.ToDecimal(value);
			}
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Controls TrackBar TickFrequency Property")]
		public int TickFrequency
		{
			get { return trackBar.TickFrequency; }
			set
			{
				trackBar.TickFrequency = value;
			}
		}

		[CategoryAttribute("Data"), DescriptionAttribute("Controls UpDown DecimalPlaces Property")]
		public int DecimalPlaces
		{
			get { return numericEditor.DecimalPlaces; }
			set
			{
				numericEditor.DecimalPlaces = value;
			}
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Controls TrackBar Value Property")]
		public object Value
		{
			// Returns a boxed double taken from the box. In the setter, 2.5 puts 2 on the track
			// bar, since Convert.ToInt32 rounds halves to even, and 2.5 in the box.
			get { return Convert.ToDouble(numericEditor.Value); }
			set
			{
				trackBar.Value = Convert.ToInt32(value);
				numericEditor.Value = Convert.ToDecimal(value);
			}
		}

		private void NumericSlider_Layout( object sender, System.Windows.Forms.LayoutEventArgs e )
		{
			UpdateLayout();
		}

		private void UpdateLayout()
		{
			this.SuspendLayout();
			if( titleEnabled )
			{
				// The title label is added to or removed from panel2 rather than hidden; the
				// designer adds it, so the first layout pass removes it while Title is false.
				if( !panel2.Controls.Contains( label ) )
				{
					panel2.Controls.Add( label );
				}
			}
			else if( panel2.Controls.Contains( label ) )
			{
				panel2.Controls.Remove( label );
			}
			if( trackBar.Orientation == Orientation.Vertical )
			{
				// Centres using the width the track bar has before this call resizes it; at width
				// 45 in a 256-wide panel that gives x = 128 - 22 = 106.
				trackBar.Location = new System.Drawing.Point( panel1.Width / 2 - trackBar.Size.Width / 2, 0 );
				trackBar.Size = new System.Drawing.Size( 45, panel1.Height );
			}
			else
			{
				int newHeight = trackBar.Height + numericEditor.Height;
				if( titleEnabled )
				{
					newHeight += label.Height;
				}
				// Height is set only when it differs, because setting it raises Layout again,
				// which reruns this method; the next pass finds the heights equal and stops. E.g.
				// 45 for the track bar plus 20 for the box gives 65, or 87 with a 22-high title.
				if( this.Height != newHeight )
				{
					this.Height = newHeight;
				}
				trackBar.Location = new System.Drawing.Point( panel1.Location.X, 0 );
				trackBar.Size = new System.Drawing.Size( panel1.Width, 45 );
			}
			this.ResumeLayout();
		}

		private void trackBar_Scroll( object sender, System.EventArgs e )
		{
			// Scroll fires only on user movement. Routing the value through the box makes one path
			// raise ValueChanged for both inputs. A rounded end of the track bar may lie past the
			// box's exact range, e.g. 11 for a maximum of 10.75, so the box's end is taken there.
			numericEditor.Value = Math.Min( Math.Max( trackBar.Value, numericEditor.Minimum ), numericEditor.Maximum );
		}

		private void numericEditor_ValueChanged( object sender, System.EventArgs e )
		{
			// Assigning the track bar in code raises no Scroll, so the two handlers do not call
			// each other in a loop; a box value of 10.75 shows as 11 on the track bar.
			trackBar.Value = Convert.ToInt32( numericEditor.Value );
			OnValueChanged();
		}

		public event EventHandler ValueChanged;
		protected virtual void OnValueChanged()
		{
			if( ValueChanged != null )
			{
				ValueChanged( this, EventArgs.Empty );
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This method is required for designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericEditor = new System.Windows.Forms.NumericUpDown();
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// numericEditor
			// 
			this.numericEditor.DecimalPlaces = 2;
			this.numericEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.numericEditor.Location = new System.Drawing.Point(0, 244);
			this.numericEditor.Name = "numericEditor";
			this.numericEditor.Size = new System.Drawing.Size(256, 20);
			this.numericEditor.TabIndex = 1;
			this.numericEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericEditor.ValueChanged += new System.EventHandler(this.numericEditor_ValueChanged);
			// 
			// trackBar
			// 
			this.trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.trackBar.Location = new System.Drawing.Point(40, 72);
			this.trackBar.Maximum = 100;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(144, 46);
			this.trackBar.TabIndex = 2;
			this.trackBar.TickFrequency = 10;
			this.trackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.trackBar);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 222);
			this.panel1.TabIndex = 3;
			// 
			// label
			// 
			this.label.Dock = System.Windows.Forms.DockStyle.Top;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(256, 22);
			this.label.TabIndex = 4;
			this.label.Text = "Light Level";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.label);
			this.panel2.Controls.Add(this.numericEditor);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(256, 264);
			this.panel2.TabIndex = 3;
			// 
			// NumericSlider
			// 
			this.Controls.Add(this.panel2);
			this.Name = "NumericSlider";
			this.Size = new System.Drawing.Size(256, 264);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.NumericSlider_Layout);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.NumericUpDown numericEditor;
		private System.Windows.Forms.TrackBar trackBar;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.Panel panel2;
		private System.ComponentModel.IContainer components;
	}
}
