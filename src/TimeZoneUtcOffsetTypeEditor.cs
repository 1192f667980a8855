/*
 * Offers a drop-down list of time zones for picking a UTC offset. EditValue clears the selection
 * and shows the lazily built TimeZonesListBox through the editor service. It returns the UtcOffset
 * of the chosen entry, or the original value if nothing was chosen. The list box closes the
 * drop-down itself on a click or on Enter, and fills itself once at construction from
 * Utilities.GetTimeZones.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	public class TimeZoneUtcOffsetTypeEditor : System.Drawing.Design.UITypeEditor
	{
		IWindowsFormsEditorService edSvc = null;

		private TimeZonesListBox lstTimeZones = null;

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(  ITypeDescriptorContext context,  IServiceProvider provider,  object value )
		{
			// Try to retrieve the windows forms editor service from the service provider
			edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService));

			System.Windows.Forms.ListBox lb = this.TimeZonesListBox;
			// Clearing the selection keeps an earlier pick from being returned when the user
			// closes the list without choosing.
			lb.SelectedIndex = -1;

			edSvc.DropDownControl( lb );

			TimeZoneInfo tzInfo = lb.SelectedItem as TimeZoneInfo;

			return tzInfo != null ? tzInfo.UtcOffset : value;
		}

		private TimeZonesListBox TimeZonesListBox
		{
			get
			{
				if ( this.lstTimeZones == null )
				{
					// The list box is created once, so it keeps the editor service captured on the
					// first EditValue call.
					this.lstTimeZones = new TimeZonesListBox( this.edSvc );
					this.lstTimeZones.BorderStyle = BorderStyle.None;
					this.lstTimeZones.Size = new Size(360,200);
				}

				return this.lstTimeZones;
			}
		}
	}

	internal class TimeZonesListBox : ListBox
	{
		IWindowsFormsEditorService edSvc = null;
		/// <summary>
		/// True only while Populate runs, so OnClick does not close the drop-down during filling.
		/// </summary>
		private bool isPopulating = false;

		public TimeZonesListBox( IWindowsFormsEditorService edSvc )
		{
			this.edSvc = edSvc;
			Populate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			if ( !this.isPopulating )
				this.edSvc.CloseDropDown();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{	
			base.OnKeyDown(e);

			if ( e.KeyCode == System.Windows.Forms.Keys.Enter )
				this.edSvc.CloseDropDown();
		}

		private bool Populate()
		{
			try
			{
				this.isPopulating = true;

				this.Items.Clear();

				ArrayList timeZones = Utilities.GetTimeZones();

				// A null list leaves the box empty and returns false; the finally block clears
				// isPopulating on this early return too.
				if ( timeZones == null )
					return false;

				for ( int i = 0; i < timeZones.Count; i++ )
					this.Items.Add( timeZones[i] );
			}
			finally
			{
				this.isPopulating = false;
			}

			return true;
		}
	}
}
