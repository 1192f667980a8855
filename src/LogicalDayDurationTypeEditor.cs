/*
 * Supplies a drop-down property editor that edits a TimeSpan as whole minutes through one
 * TimeSpanUITypeEditorControl. EditValue loads the incoming value into the control and shows it
 * through the Windows Forms editor service. When the drop-down closes, it returns the value the
 * control then holds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	public class LogicalDayDurationTypeEditor : System.Drawing.Design.UITypeEditor
	{
		IWindowsFormsEditorService edSvc = null;

		private TimeSpanUITypeEditorControl editControl = null;

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(  ITypeDescriptorContext context,  IServiceProvider provider,  object value )
		{
			// Try to retrieve the windows forms editor service from the service provider
			edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService));

			// The control is built on first use and reused by later edits of this editor instance.
			TimeSpanUITypeEditorControl ctl = this.EditControl;
			ctl.Value = (TimeSpan)value;

			// DropDownControl returns only after the drop-down closes, so reading ctl.Value
			// afterwards picks up the user's edit.
			edSvc.DropDownControl( ctl);
			return ctl.Value;
		}

		private TimeSpanUITypeEditorControl EditControl
		{
			get
			{
				if ( this.editControl == null )
				{
					this.editControl = new TimeSpanUITypeEditorControl();
					this.editControl.Size = TimeSpanUITypeEditorControl.PreferredSize;
					// The range is in minutes, so the largest value, 1440, shows as "24:00", and
					// LargeChange of 60 moves one hour per step.
					this.editControl.MinValue = 1;
					this.editControl.MaxValue = 1440; // 24 hours
					this.editControl.LargeChange = 60;
					this.editControl.Value = UltraCalendarInfo.defaultLogicalDayDuration;
				}

				return this.editControl;
			}
		}
	}
}
