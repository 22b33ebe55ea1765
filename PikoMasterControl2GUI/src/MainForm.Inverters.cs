/*
 * Manages the inverter list on the main form: adding, editing and deleting inverters, checking an
 * inverter in the background, applying the plant peak power and storing custom analog-channel
 * descriptions. Connection data from an Inverter or from text boxes is copied into a driver
 * InverterData and passed to the shared driver's ChangeInverter. On failure, the driver's last
 * error is turned into a localized warning, and ClearErrors is then called. The progress bar state
 * is shared with other handlers as a lock: add, edit and delete run only while it is OFFLINE, and
 * the connect button moves it to SEARCHING_INVERTER before starting the add worker. Edits are made
 * on a copy and written back to the stored inverter only when no reconnect is needed or the
 * reconnect succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BradaBex;
using BradaBex.config_functions;
using BradaBex.driver_functions;
using BradaBex.gui_functions;
using BradaBex.structures;

namespace PikoMasterControl2_GUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region private helper class

		/// <summary>
		/// Pairs an inverter serial number with a column reference string; the constructor stores
		/// both arguments unchanged.
		/// </summary>
		private class SensorData
		{
			public string m_szInverterSerial;
			public string m_szColRef;

			public SensorData( string i_szSerial, string i_szColRef )
			{
				this.m_szInverterSerial = i_szSerial;
				this.m_szColRef = i_szColRef;
			}
		}

		/// <summary>
		/// Four directions with fixed numeric values 0 to 3, so casts between int and this enum
		/// give stable results.
		/// </summary>
		private enum Direction
		{
			LEFT_TO_RIGHT = 0,
			RIGHT_TO_LEFT = 1,
			UP = 2,
			DOWN = 3
		}

		#endregion

		#region private methods

		/// <summary>
		/// Runs synchronously on the calling thread, so the form waits until the driver answers.
		/// Returns the driver's result unchanged. On failure, it reads the last driver error and
		/// shows one warning chosen by its code. Codes without their own message get the generic
		/// add-inverter message. If the driver reports failure but has no error object, no message
		/// is shown and false is still returned.
		/// </summary>
		private bool ChangeInverterData( Inverter i_iInverter )
		{
			bool success = false;

			pmc_driver_wrapper.InverterData pInfo = new pmc_driver_wrapper.InverterData();

			pInfo.Host = i_iInverter.HostAddress;
			pInfo.DownloadPort = i_iInverter.DownloadPort;
			pInfo.OnlinePort = i_iInverter.OnlinePort;
			pInfo.User = i_iInverter.Username;
			pInfo.Password = i_iInverter.Password;
			pInfo.SerialNumber = i_iInverter.SerialNumber;

			// Only host, ports, credentials and serial are passed. Name, group, colour and type
			// stay in the Inverter and never reach the driver here.
			success = m_pcCore.s_dwInverterDriver.ChangeInverter( pInfo );

			if( !success )
			{
				pmc_driver_wrapper.DriverError driverError = m_pcCore.s_dwInverterDriver.GetLastError();

				// A failed call without an error object falls through silently to ClearErrors.
				if( driverError != null )
				{
					switch( driverError.ErrorCode )
					{
						case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_NOT_FOUND:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoInverterFound", "MsgBox_NoInverterFound"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_NO_INVERTER:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NotAnInverter", "MsgBox_NotAnInverter"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_UNAUTHORIZED:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_UnauthorizedAccess", "MsgBox_UnauthorizedAccess"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_ALREADY_EXISTS:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_InverterAlreadyExists", "MsgBox_InverterAlreadyExists"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_TIMEOUT:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_TimeOut", "MsgBox_TimeOut"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						// Any code not listed above, including codes added to the driver later,
						// ends up here.
						default:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_AddInverterCustomError", "MsgBox_AddInverterCustomError"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
					}
				}
			}
			
			// Runs on both success and failure, so a later GetLastError in this form cannot report
			// an error left over from this call.
			m_pcCore.s_dwInverterDriver.ClearErrors();
			
			return success;
		}


		/// <summary>
		/// Runs on the worker thread and touches no controls; it only builds the driver data and
		/// stores the boxed bool result. e.Argument must be an Inverter, or the cast throws. The
		/// error lookup and message boxes are left to the completion handler, which runs on the UI
		/// thread.
		/// </summary>
		private void backgroundWorkerCheckInverter_DoWork( object sender, DoWorkEventArgs e )
		{
			// Reset before the driver call, so a success from an earlier check cannot remain set
			// when this check fails.
			m_bTestInverterSucceded = false;

			Inverter iInverter = (Inverter) e.Argument; 

			pmc_driver_wrapper.InverterData pInfo = new pmc_driver_wrapper.InverterData();

			pInfo.Host = iInverter.HostAddress;
			pInfo.DownloadPort = iInverter.DownloadPort;
			pInfo.OnlinePort = iInverter.OnlinePort;
			pInfo.User = iInverter.Username;
			pInfo.Password = iInverter.Password;

			pInfo.SerialNumber = iInverter.SerialNumber;

			// The result is boxed as a bool; the completion handler unboxes it with a direct cast.
			e.Result = m_pcCore.s_dwInverterDriver.ChangeInverter( pInfo );
		}

		/// <summary>
		/// Ungeduldig wartende Benutzer koennen waehrend der Suche nach dem Inverter auch weitermachen.
		/// Wurde das ganze Verfahren allerdings unterbrochen, wird die Suche im Hintergrund fortgefuehrt
		/// und die Ergebnisse beruecksichtigt..
		/// </summary>
		private void backgroundWorkerCheckInverter_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// Unboxes the bool stored by DoWork; m_bTestInverterSucceded is set to true only on
			// this path's else branch.
			if( !((bool) e.Result) )
			{
				// The error is read after the worker has finished. This works because the driver
				// keeps its last error until ClearErrors is called at the end of this handler.
				pmc_driver_wrapper.DriverError driverError = m_pcCore.s_dwInverterDriver.GetLastError();

				if( driverError != null )
				{
					switch( driverError.ErrorCode )
					{
						case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_NOT_FOUND:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoInverterFound", "MsgBox_NoInverterFound"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_NO_INVERTER:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NotAnInverter", "MsgBox_NotAnInverter"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_UNAUTHORIZED:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_UnauthorizedAccess", "MsgBox_UnauthorizedAccess"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_ALREADY_EXISTS:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_InverterAlreadyExists", "MsgBox_InverterAlreadyExists"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						case pmc_driver_wrapper.DriverErrors.DriverError_TIMEOUT:
							System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_TimeOut", "MsgBox_TimeOut"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
						default:
						// Same fallback as in ChangeInverterData: unlisted error codes show the
						// generic add-inverter message.
						System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_AddInverterCustomError", "MsgBox_AddInverterCustomError"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
							break;
					}
				}
			}
			else
				m_bTestInverterSucceded = true;
			
			// Cleared on success and on failure, matching ChangeInverterData, so the next check
			// starts with no stored error.
			m_pcCore.s_dwInverterDriver.ClearErrors();
		}


		/// <summary>
		/// Accepts only values that getDoubleValue can parse and that are greater than zero. Zero,
		/// negative and unparsable input leave the current peak power unchanged and show a warning.
		/// A valid value is first set in SummaryDB and then written to the project config from
		/// there.
		/// </summary>
		private void gui_btnPPeakApply_Click( object sender, System.EventArgs e )
		{
			double dPPeak;
			if( (m_pcCore.s_dbfDataBaseHandler.getDoubleValue( this.txtBoxPPeak.Text, out dPPeak ) == true) && (dPPeak > 0) )
			{
				m_pcCore.s_dbfDataBaseHandler.SummaryDB.PPeak = dPPeak;

				// A new NumberFormatInfo has culture-independent defaults, and the separator is
				// set explicitly, so 7.5 is stored as "7.50" even under a locale that writes
				// "7,50".
				System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo( );
				nfi.NumberDecimalSeparator = ".";

				m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue( "PPeak", m_pcCore.s_dbfDataBaseHandler.SummaryDB.PPeak.ToString("f2", nfi ) );
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoValuePeak", "MsgBox_NoValuePeak"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
			}
		}


		/// <summary>
		/// Every selection change passes true to the shared interval handler.
		/// </summary>
		private void comboBoxLoggingInt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HandleLoggingIntervallComboBox( true );
		}

		/// <summary>
		/// Checks the four analog inputs one after another, each on its own. An input is stored
		/// only if its box is checked, its name is not empty, DetailsDDHash has a matching
		/// "analogN" entry, and both offset and factor parse. If any of these fails, that input is
		/// skipped with no message. Each stored description is attached to the in-memory
		/// DataDescription under the inverter's serial and also written to the config database.
		/// </summary>
		private void HandleCustomDataDescription( gui_FormInverterSettings i_isfInverterSettings, Inverter i_iInverter )
		{
			if( (i_isfInverterSettings.gui_cBoxAnalog1Conn.Checked) && (i_isfInverterSettings.tBoxAnalog1_Name.Text != "") )
			{	
				// The null check comes first, so a missing hash skips the input instead of
				// throwing on Contains.
				if( m_pcCore.s_dbfDataBaseHandler.DetailsDDHash != null && m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Contains("analog1") )
				{
					string szUnitName	 = i_isfInverterSettings.tBoxAnalog1_Name.Text;
					string szUnitDesc	 = i_isfInverterSettings.tBoxAnalog1_Unit.Text;
					double dblFactor, dblOffset;

					// Offset is parsed before factor, and because of && the factor text is not
					// parsed at all when the offset text fails.
					if( m_pcCore.s_dbfDataBaseHandler.getDoubleValue(i_isfInverterSettings.tBoxAnalog1_Offset.Text, out dblOffset ) &&
						m_pcCore.s_dbfDataBaseHandler.getDoubleValue( i_isfInverterSettings.tBoxAnalog1_Factor.Text, out dblFactor ) )
					{
						// The constructor takes factor before offset, the reverse of the parse
						// order above.
						CustomDataDescription customDesc = new CustomDataDescription( szUnitName, szUnitDesc, dblFactor, dblOffset );
						// Assumes every entry in DetailsDDHash is a DataDescription; any other
						// type would make this cast throw.
						DataDescription dataDescription = (DataDescription) m_pcCore.s_dbfDataBaseHandler.DetailsDDHash["analog1"];
						dataDescription.addCustomDescription( customDesc, i_iInverter.SerialNumber );

						// and store to Config-Database
						m_pcCore.s_dbfDataBaseHandler.ConfigDB.AddCustomDataDescription( "analog1", customDesc, i_iInverter );
					}
				}
			}

			// Same steps as analog1, using the second set of controls and the "analog2" key.
			if( (i_isfInverterSettings.gui_cBoxAnalog2Conn.Checked) && (i_isfInverterSettings.tBoxAnalog2_Name.Text != "") )
			{	
				if( m_pcCore.s_dbfDataBaseHandler.DetailsDDHash != null && m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Contains("analog2") )
				{
					string szUnitName	 = i_isfInverterSettings.tBoxAnalog2_Name.Text;
					string szUnitDesc	 = i_isfInverterSettings.tBoxAnalog2_Unit.Text;
			
					double dblFactor, dblOffset;

					if( m_pcCore.s_dbfDataBaseHandler.getDoubleValue(i_isfInverterSettings.tBoxAnalog2_Offset.Text, out dblOffset ) &&
						m_pcCore.s_dbfDataBaseHandler.getDoubleValue( i_isfInverterSettings.tBoxAnalog2_Factor.Text, out dblFactor ) )
					{
						CustomDataDescription customDesc = new CustomDataDescription( szUnitName, szUnitDesc, dblFactor, dblOffset );
						DataDescription dataDescription = (DataDescription) m_pcCore.s_dbfDataBaseHandler.DetailsDDHash["analog2"];

						dataDescription.addCustomDescription( customDesc, i_iInverter.SerialNumber );
						// and store to Config-Database
						m_pcCore.s_dbfDataBaseHandler.ConfigDB.AddCustomDataDescription( "analog2", customDesc, i_iInverter );
					}
				}
			}

			// Same steps as analog1, using the third set of controls and the "analog3" key.
			if( (i_isfInverterSettings.gui_cBoxAnalog3Conn.Checked) && (i_isfInverterSettings.tBoxAnalog3_Name.Text != "") )
			{	
				if( m_pcCore.s_dbfDataBaseHandler.DetailsDDHash != null && m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Contains("analog3") )
				{
					string szUnitName	 = i_isfInverterSettings.tBoxAnalog3_Name.Text;
					string szUnitDesc	 = i_isfInverterSettings.tBoxAnalog3_Unit.Text;
			
					double dblFactor, dblOffset;

					if( m_pcCore.s_dbfDataBaseHandler.getDoubleValue(i_isfInverterSettings.tBoxAnalog3_Offset.Text, out dblOffset ) &&
						m_pcCore.s_dbfDataBaseHandler.getDoubleValue( i_isfInverterSettings.tBoxAnalog3_Factor.Text, out dblFactor ) )
					{
						CustomDataDescription customDesc = new CustomDataDescription( szUnitName, szUnitDesc, dblFactor, dblOffset );
						DataDescription dataDescription = (DataDescription) m_pcCore.s_dbfDataBaseHandler.DetailsDDHash["analog3"];

						dataDescription.addCustomDescription( customDesc, i_iInverter.SerialNumber );
						// and store to Config-Database
						m_pcCore.s_dbfDataBaseHandler.ConfigDB.AddCustomDataDescription( "analog3", customDesc, i_iInverter );
					}
				}
			}

			// Same steps as analog1, using the fourth set of controls and the "analog4" key.
			if( (i_isfInverterSettings.gui_cBoxAnalog4Conn.Checked) && (i_isfInverterSettings.tBoxAnalog4_Name.Text != "") )
			{	
				if( m_pcCore.s_dbfDataBaseHandler.DetailsDDHash != null && m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Contains("analog4") )
				{
					string szUnitName	 = i_isfInverterSettings.tBoxAnalog4_Name.Text;
					string szUnitDesc	 = i_isfInverterSettings.tBoxAnalog4_Unit.Text;
			
					double dblFactor, dblOffset;

					if( m_pcCore.s_dbfDataBaseHandler.getDoubleValue(i_isfInverterSettings.tBoxAnalog4_Offset.Text, out dblOffset ) &&
						m_pcCore.s_dbfDataBaseHandler.getDoubleValue( i_isfInverterSettings.tBoxAnalog4_Factor.Text, out dblFactor ) )
					{
						CustomDataDescription customDesc = new CustomDataDescription( szUnitName, szUnitDesc, dblFactor, dblOffset );
						DataDescription dataDescription = (DataDescription) m_pcCore.s_dbfDataBaseHandler.DetailsDDHash["analog4"];

						dataDescription.addCustomDescription( customDesc, i_iInverter.SerialNumber );
						// and store to Config-Database
						m_pcCore.s_dbfDataBaseHandler.ConfigDB.AddCustomDataDescription( "analog4", customDesc, i_iInverter );
					}
				}
			}
		}

		/// <summary>
		/// Builds driver data from the add panel's text boxes and hands it to the add worker, so
		/// the form stays responsive while the inverter is searched. The settings group is disabled
		/// for the duration of the search. On a port error it is re-enabled and focus goes back to
		/// the faulty box.
		/// </summary>
		private void gui_btnConnectInverter_Click(object sender, System.EventArgs e)
		{
			ushort iDownloadPort, iOnlinePort;

			gui_grpBoxInverterSettings.Enabled = false;
			gui_btnAbortAddInverter.Visible = false;

			pmc_driver_wrapper.InverterData pInfo = new pmc_driver_wrapper.InverterData();
			if( txtBoxIPAdress.Text.StartsWith( "http://" ) )
				pInfo.Host = txtBoxIPAdress.Text.Substring(7);
			else
				pInfo.Host = txtBoxIPAdress.Text;
			
			// An empty port box leaves the InverterData port at its initial value instead of
			// reporting an error.
			if( txtBoxDownloadPort.Text != "" )
			{
				// ushort.TryParse rejects non-numeric text and values above 65535, so "70000" ends
				// up in the error branch.
				if( ushort.TryParse( txtBoxDownloadPort.Text, out iDownloadPort ) )
					pInfo.DownloadPort = iDownloadPort;	
				else
				{
					System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue", "MsgBoxNoIntegerValue"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Error", "Error"));
					gui_grpBoxInverterSettings.Enabled = true;
					txtBoxDownloadPort.Focus();
					return;
				}
			}

			// Same rule as the download port: an empty box is skipped, and invalid text aborts
			// before the worker starts.
			if( txtBoxOnlinePort.Text != "" )
			{
				if( ushort.TryParse( txtBoxOnlinePort.Text, out iOnlinePort ) )
					pInfo.OnlinePort = iOnlinePort;
				else
				{
					System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue", "MsgBoxNoIntegerValue"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Error", "Error"));
					gui_grpBoxInverterSettings.Enabled = true;
					txtBoxOnlinePort.Focus();
					return;
				}
			}

			// Empty user name and password boxes leave those InverterData fields unset.
			if( txtBoxUserName.Text != "" )
				pInfo.User = txtBoxUserName.Text;

			if( txtBoxPassword.Text != "" )
				pInfo.Password = txtBoxPassword.Text;

			// Marks the progress bar busy. The add, edit and delete handlers accept actions only
			// in the OFFLINE state, so they are blocked until the search ends.
			m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.SEARCHING_INVERTER;

			// The worker receives InverterData rather than an Inverter. RunWorkerAsync throws
			// InvalidOperationException if this worker is still busy.
			this.backgroundWorkerAddInverter.RunWorkerAsync( pInfo );
		}


		/// <summary>
		/// Opens the add panel only while the progress bar is OFFLINE; in any other state it just
		/// shows a warning. Switches from wizard tooltips to global tooltips, then puts focus on
		/// the address box so the user can type right away.
		/// </summary>
		private void gui_btnAddInverter_Click(object sender, System.EventArgs e)
		{
			if( m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.OFFLINE )
			{
				toolTipWizard.Active = false;
				toolTipGlobal.Active = true;
				// Marks the add as running from here on, so the tab page's Enter (which Mono raises
				// again when the focus moves to the address box below) does not hide the settings.
				m_bInverterAdding = true;
				HandleVisibility_InverterSettings( true, false );

				txtBoxIPAdress.Focus();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show( m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_AddInverterOffline", "MsgBox_AddInverterOffline"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
			}
		}

		/// <summary>
		/// A non-empty address calls the visibility handler with true as its second argument. An
		/// empty address calls it with false, but only while m_bVisibilityChanged is false;
		/// otherwise the panel is left as it is.
		/// </summary>
		private void txtBoxIPAdress_TextChanged(object sender, System.EventArgs e)
		{
			if( this.txtBoxIPAdress.Text.Length > 0 )
			{
				HandleVisibility_InverterSettings( true, true );
			}
			else if( m_bVisibilityChanged == false )
			{				
				HandleVisibility_InverterSettings( true, false );
			}
		}

		/// <summary>
		/// Ends the add mode and hides the settings panel. It then goes to NoInverter when no
		/// inverters are configured, or to NextInverter otherwise.
		/// </summary>
		private void gui_btnAbortAddInverter_Click(object sender, System.EventArgs e)
		{
			m_bInverterAdding = false;
			HandleVisibility_InverterSettings( false, false );

			// The null test comes first, so || never reads Count on a missing table.
			if( m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable == null ||
				m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count == 0 )
				NoInverter();
			else
				NextInverter();
		}

		/// <summary>
		/// Edits the first selected inverter in a modal settings dialog, only while the progress
		/// bar is OFFLINE. Changes are made on a copy. The stored inverter is updated only after
		/// the dialog returns OK and, where connection data changed, after the driver accepts the
		/// new data.
		/// </summary>
		private void listViewInverterList_DoubleClick(object sender, System.EventArgs e)
		{
			if( m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.OFFLINE )
			{
				if( listViewInverterList.SelectedIndicies.Count > 0 )
				{
					GlacialComponents.Controls.GLItem glItem = (GlacialComponents.Controls.GLItem) this.listViewInverterList.SelectedItems[0];
				
					if( glItem != null )
					{
						// The text of the second sub-item is used as the key into InverterTable.
						GlacialComponents.Controls.GLSubItem glSubItemKey = glItem.SubItems[1];

						// Retrieve the actual inverter
						Inverter oldInverter =  (Inverter) m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[ glSubItemKey.Text ];

						// Create a copy to work with
						Inverter newInverter = new Inverter();

						// A key missing from the table yields null, and then nothing happens.
						if( oldInverter != null )
						{
							// Copies the stored values into the working copy, so edits in the
							// dialog do not touch the stored inverter until they are committed.
							newInverter.SetValues( oldInverter );

							// A new dialog is created for each edit and kept in the field,
							// together with the database handler, main config and driver it uses.
							m_isfInverterSettings = new gui_FormInverterSettings();

							m_isfInverterSettings.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
							m_isfInverterSettings.m_mcMainConfig = m_mcMainConfig;
							m_isfInverterSettings.m_dDriver = m_pcCore.s_dwInverterDriver;

							m_isfInverterSettings.txtBoxInverterAddress.Text = oldInverter.HostAddress;
							m_isfInverterSettings.txtBoxInverterName.Text = oldInverter.RealName;
							m_isfInverterSettings.txtBoxDownloadPort.Text = oldInverter.DownloadPort.ToString();
							m_isfInverterSettings.txtBoxOnlinePort.Text = oldInverter.OnlinePort.ToString();
							m_isfInverterSettings.txtBoxUserName.Text = oldInverter.Username;
							m_isfInverterSettings.txtBoxPassword.Text = oldInverter.Password;
							m_isfInverterSettings.txtBoxSerial.Text = oldInverter.SerialNumber;
							m_isfInverterSettings.txtBoxGroup.Text = oldInverter.Group;
							// The peak power is shown with the current culture's number format.
							m_isfInverterSettings.txtBoxPaxMax.Text = oldInverter.PPeak.ToString();

							// set graph color
							m_isfInverterSettings.pictureBoxInverterColor.BackColor = oldInverter.GraphColor;

							// set inverter type
							m_isfInverterSettings.m_szInverterType = oldInverter.InverterType;
							// Marks the dialog as editing an existing inverter. The serial number
							// below lets the dialog identify which one.
							m_isfInverterSettings.m_bIsNewInverter = false;
							m_isfInverterSettings.m_szSerialNumber = oldInverter.SerialNumber;

							// Any result other than OK leaves the stored inverter and the tab
							// unchanged.
							if( m_isfInverterSettings.ShowDialog() == DialogResult.OK )
							{
								// Set when a port, the address, the user name or the password
								// changed; decides whether the driver must accept the new data
								// first.
								bool bReConnectInverter = false;

								// fetch input
								ushort iDownloadPort = oldInverter.DownloadPort;
								// Both port variables start with the stored values and are
								// overwritten only by a successful parse.
								ushort iOnlinePort = oldInverter.OnlinePort;

								string szOldHttpAddr = oldInverter.HostAddress;
								string szOldUserName = oldInverter.Username;
								string szOldPassword = oldInverter.Password;
								// The old name is kept so that a rename can be detected and the
								// reporting data reloaded.
								string szOldName = oldInverter.Name;

								// Determine what to do after update
								newInverter.HostAddress = m_isfInverterSettings.txtBoxInverterAddress.Text;
								newInverter.Username = m_isfInverterSettings.txtBoxUserName.Text;
								newInverter.Password = m_isfInverterSettings.txtBoxPassword.Text;
								
								newInverter.Name = m_isfInverterSettings.txtBoxInverterName.Text;
								newInverter.Group = m_isfInverterSettings.txtBoxGroup.Text;
								// Only a change of name triggers the reporting reload. Group,
								// colour and type changes do not.
								if( szOldName != newInverter.Name )
								{
									// set send flag to reload graph and configuration
									m_pcCore.s_gfGraphFunctions.ReportingsSettings.SettingsChanged = true;
									m_bIsReportingTabInitialized = false;
								}

								// handle custom data description
								HandleCustomDataDescription( m_isfInverterSettings, newInverter );

								// set graph color
								newInverter.GraphColor = m_isfInverterSettings.pictureBoxInverterColor.BackColor;
								// set inverter type
								if( m_isfInverterSettings.comboBoxInvType.SelectedIndex != -1 )
									newInverter.InverterType = m_isfInverterSettings.comboBoxInvType.Items[m_isfInverterSettings.comboBoxInvType.SelectedIndex].ToString();
								else
									newInverter.InverterType = "---";

								// Compares text, not numbers. A stored port 80 with "80" in the
								// box counts as unchanged, but "0080" differs as text, parses to
								// 80, and still flags a reconnect. By this point the custom data
								// descriptions have already been stored.
								if( m_isfInverterSettings.txtBoxDownloadPort.Text != newInverter.DownloadPort.ToString() )
								{
									if( ushort.TryParse( m_isfInverterSettings.txtBoxDownloadPort.Text, out iDownloadPort ) )
									{
										bReConnectInverter = true;
										newInverter.DownloadPort = iDownloadPort;
									}
									else
									{
										// An invalid download port only warns. The edit goes on
										// with the stored port.
										System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue", "MsgBoxNoIntegerValue"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
									}
								}

								// Same text comparison as the download port, but invalid input
								// here stops the whole edit.
								if( m_isfInverterSettings.txtBoxOnlinePort.Text != newInverter.OnlinePort.ToString() )
								{
									if( ushort.TryParse( m_isfInverterSettings.txtBoxOnlinePort.Text, out iOnlinePort ) )
									{
										bReConnectInverter = true;
										newInverter.OnlinePort = iOnlinePort;
									}
									else
									{
										System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue", "MsgBoxNoIntegerValue"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
										txtBoxOnlinePort.Focus();
										// Returns before SetValues and UpdateTabInverter, so none
										// of the other dialog changes reach the stored inverter or
										// the tab.
										return;
									}
								}

								// Any change to address, password or user name requires a
								// reconnect, even when both ports are unchanged.
								if( szOldHttpAddr != newInverter.HostAddress ||
									szOldPassword != newInverter.Password ||
									szOldUserName != newInverter.Username )
									bReConnectInverter = true;

								// On a reconnect, ChangeInverterData shows its own warning if it
								// fails and the stored inverter keeps its old values.
								// UpdateTabInverter then runs in every case, with either the new
								// values or the unchanged old ones.
								if( bReConnectInverter )
								{
									if( this.ChangeInverterData( newInverter ) )
										oldInverter.SetValues( newInverter );
								}
								else
									oldInverter.SetValues( newInverter );

								// Update the Tab with the changed Inverter
								this.UpdateTabInverter( oldInverter );
							}
						}
					}
				}
			}
			else
			{
				// Shown when the progress bar is not OFFLINE, for example while a search is
				// running.
				System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_EditingOffline", "MsgBox_EditingOffline"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "MsgBox_Info"));
			}
		}

		/// <summary>
		/// Memorize Inverter when selecting a new one from the Inverter list.
		/// </summary>
		/// <param name="source">Origin of event</param>
		/// <param name="e">1st parameter of click-event handler: row-index in the dispkalyed list.</param>
		private void listViewInverterList_SelectedIndexChanged(object source, GlacialComponents.Controls.ClickEventArgs e)
		{
			// An ItemIndex of -1 means no row is selected, and nothing changes. The row's second
			// sub-item is the InverterTable key. A key that is not in the table leaves the
			// previous selection and the delete button as they were.
			if( e.ItemIndex > -1 )
			{
				string szKey = this.listViewInverterList.Items[e.ItemIndex].SubItems[1].Text;

				if( m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Contains( szKey ) )
				{
					m_iSelectedInverter =  (Inverter) m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[ szKey ];
					// Deleting is allowed for every inverter that is not deleted already, also for
					// one that was just added or is not reachable.
					if( m_iSelectedInverter.State != Inverter.InverterStates.DELETE )
						gui_btnDeleteInverter.Enabled = true;		
					else
						gui_btnDeleteInverter.Enabled = false;		
				}
			}
		}

		/// <summary>
		/// Delete selected Inverter.
		/// </summary>
		private void gui_btnDeleteInverter_Click(object sender, System.EventArgs e)
		{
			// Deletes only while OFFLINE, only with a selection, and only after the user confirms
			// with Yes. The driver removal runs first; the config database entry is deleted only
			// if the driver removal succeeded. If the driver removal succeeds but the database
			// delete fails, the inverter is already gone from the driver when the failure message
			// appears.
			if( m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.OFFLINE )           
			{
				// The selected inverter's name is formatted into the localized confirmation text.
				if( m_iSelectedInverter != null   &&
					System.Windows.Forms.MessageBox.Show( String.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_DeleteInverter","MsgBox_DeleteInverter"), m_iSelectedInverter.Name), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes )
				{   
					// Try to delete inverter in driver...

					if ( m_pcCore.s_dwInverterDriver.RemoveInverter(m_iSelectedInverter.SerialNumber ) &&
						m_pcCore.s_dbfDataBaseHandler.ConfigDB.deleteInverter( m_iSelectedInverter.Group, m_iSelectedInverter.SerialNumber) )
					{
						// After a successful delete, the list is rebuilt and the delete button is
						// disabled until another row is selected.
						UpdateInverterList();
						gui_btnDeleteInverter.Enabled = false;
						System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_DeleteInverterSucceeded", "MsgBox_DeleteInverterSucceeded"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "MsgBox_Info"));
					}
					else
					{
						// Shown when either the driver removal or the database delete fails.
						System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_DeleteInverterNotSucceessful", "MsgBox_DeleteInverterNotSucceessful"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
						return;
					}
				}
			}
			else
			{
				// Any state other than OFFLINE refuses the delete with a warning.
				System.Windows.Forms.MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_DeleteInverterOffline", "MsgBox_DeleteInverterOffline"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
			}
		}
		#endregion
	}
}
