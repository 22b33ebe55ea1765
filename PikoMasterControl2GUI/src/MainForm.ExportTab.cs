/*
 * Drives the export tab of the main form. It fills the column lists, date pickers and inverter
 * list from the export handler's settings and the database handler, writes the user's choices back
 * into those settings, and starts, cancels and follows an export. Entering the tab loads the saved
 * settings and calls InitializeTabExport, and the source radio buttons reload settings and call it
 * again. Two flags order this work: m_bEnterExportTab stops the radio handlers from refilling the
 * tab while it is entered, and m_bInitializing stops the inverter list handler from rewriting
 * settings while that list is filled. After StartExport, timerExport polls the handler's state
 * until it ends in success, error or cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Security.Principal;
//
using BradaBex;
using BradaBex.config_functions;
using BradaBex.gui_functions;
using BradaBex.structures;
using BradaBex.export_functions;
using pmc_export_settings = BradaBex.export_functions.pmc_export_functions.pmc_export_settings;

namespace PikoMasterControl2_GUI
{
    #region public class MainForm

    public partial class MainForm : System.Windows.Forms.Form
    {
        #region private initialization functions

        /// <summary>
        /// Rebuilds every control on the tab from the current export settings. With i_bInitSource
        /// true, the source comes from the settings: the matching radio button is checked and that
        /// database's range is read into m_dtExportBegin/m_dtExportEnd. With false, the calling
        /// radio handler has already set the source and read the range. Both column list boxes are
        /// filled for the source, the inverter list is filled and preselected, and the start button
        /// is updated last.
        /// </summary>
        private void InitializeTabExport(bool i_bInitSource)
        {
            // While true, selection events raised by filling listBoxExportInverterList are ignored
            // by its handler. Without this, the handler would clear Settings.InverterList after
            // the first preselected entry, and the later entries would no longer be found and
            // reselected.
            m_bInitializing = true;

            ListBoxAvailableColRefs.Items.Clear();
            ListBoxSelectedColRefs.Items.Clear();
            // The pickers start at their extreme values, which the ValueChanged handlers skip
            // (start skips MinimumDateTime, end skips MaximumDateTime), so this reset is not
            // clamped.
            datePickerExpStart.Value = System.Windows.Forms.DateTimePicker.MinimumDateTime;
            datePickerExpEnd.Value = System.Windows.Forms.DateTimePicker.MaximumDateTime;
            // Initialize export source
            if (i_bInitSource)
            {
                switch (m_pcCore.s_efExportHandler.Settings.Source)
                {
                    // Additional export # D001
                    case pmc_export_settings.ExportSource.SUMMARY:
                        // Checking the radio button raises its CheckedChanged handler. That
                        // handler runs here while m_bEnterExportTab is set, so it does not call
                        // this method again.
                        gui_rBtnExpSum.Checked = true;
                        gui_groupBoxInverterList.Enabled = false;
                        m_pcCore.s_dbfDataBaseHandler.SummaryDB.getMinMaxTimestamp(out m_dtExportBegin, out m_dtExportEnd);
                        break;
                    case pmc_export_settings.ExportSource.DETAILS:
                        gui_rBtnExpDetails.Checked = true;
                        gui_groupBoxInverterList.Enabled = true;
                        m_pcCore.s_dbfDataBaseHandler.DetailsDB.getMinMaxTimestamp(out m_dtExportBegin, out m_dtExportEnd);   // D002
                        break;
                    case pmc_export_settings.ExportSource.EVENTS:
                        gui_rBtnExpEvents.Checked = true;
                        gui_groupBoxInverterList.Enabled = true;
                        m_pcCore.s_dbfDataBaseHandler.EventsDB.getMinMaxTimestamp(out m_dtExportBegin, out m_dtExportEnd);   // D002
                        break;
                    default:
                        // Any other source falls back to the summary button. No range is read
                        // here, so m_dtExportBegin/End keep whatever they held before.
                        gui_rBtnExpSum.Checked = true;
                        break;
                }
            }
            // The range read from the database is kept apart before the saved export range
            // overrides it. The date handlers clamp user input against m_dtDBBegin and m_dtDBEnd.
            m_dtDBBegin = m_dtExportBegin;
            m_dtDBEnd = m_dtExportEnd;
            
            // DateTime.MinValue in the settings means no range was saved, so the database range
            // stays in effect.
            if (m_pcCore.s_efExportHandler.Settings.ExportBegin != System.DateTime.MinValue)
            {
                m_dtExportBegin = m_pcCore.s_efExportHandler.Settings.ExportBegin;
            }
            if (m_pcCore.s_efExportHandler.Settings.ExportEnd != System.DateTime.MinValue)
            {
                m_dtExportEnd = m_pcCore.s_efExportHandler.Settings.ExportEnd;
            }

            // DateTime.MinValue is below the lowest value a DateTimePicker accepts, so an unset
            // value is shown as the picker's MinimumDateTime rather than assigned directly.
            if (m_dtExportBegin == System.DateTime.MinValue)
            {
                datePickerExpStart.Value = System.Windows.Forms.DateTimePicker.MinimumDateTime;
            }
            else
            {
                datePickerExpStart.Value = m_dtExportBegin;
            }
            if (m_dtExportEnd == System.DateTime.MinValue)
            {
                datePickerExpEnd.Value = System.Windows.Forms.DateTimePicker.MinimumDateTime;
            }
            else
            {
                datePickerExpEnd.Value = m_dtExportEnd;
            }

            // Setting the index raises cBoxExpFormat_SelectedIndexChanged, which writes the same
            // index back to the settings.
            comboBoxExpFormat.SelectedIndex = m_pcCore.s_efExportHandler.Settings.ExportFormatSelectionIndex;

            // The column lists depend on the source now held in the settings, which a radio
            // handler may have just changed.
            switch (m_pcCore.s_efExportHandler.Settings.Source)
            {
                case pmc_export_settings.ExportSource.SUMMARY:

                    // Selected columns are listed in their saved order. A name no longer present
                    // in SummaryDDHash gives null from the Hashtable lookup and is dropped.
                    foreach (string sColRef in m_pcCore.s_efExportHandler.Settings.SelectedColRefs)
                    {
                        DataDescription dataDesc = (DataDescription)m_pcCore.s_dbfDataBaseHandler.SummaryDDHash[sColRef];
                        if (dataDesc != null)
                        {
                            ListBoxSelectedColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                (dataDesc.DictRef, dataDesc.ColRef));
                        }
                    }

                    // A SortedList keeps the remaining columns ordered by their translated text.
                    // Its keys must be unique, so two columns translating to the same text cannot
                    // both be added. Only the keys are used; the values stay null.
                    System.Collections.SortedList sortedListExportItems = new System.Collections.SortedList();
                    foreach (DataDescription desc in m_pcCore.s_dbfDataBaseHandler.SummaryDDHash.Values)
                    {
                        if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains(desc.ColRef))
                        {
                            sortedListExportItems.Add(m_pcCore.s_dbfDataBaseHandler.translate(desc.DictRef,
                                desc.ColRef), null);
                        }
                    }

                    foreach (string sTranslation in sortedListExportItems.Keys)
                    {
                        ListBoxAvailableColRefs.Items.Add(sTranslation);
                    }

                    break;

                // Additional export # D001

                case pmc_export_settings.ExportSource.DETAILS:

                    // Same as the summary case, but checked against DetailsDDHash. The
                    // inverter_name pseudo column has no entry there, so it is recognised by name.
                    foreach (string sColRef in m_pcCore.s_efExportHandler.Settings.SelectedColRefs)
                    {
                        DataDescription dataDesc = (DataDescription)m_pcCore.s_dbfDataBaseHandler.DetailsDDHash[sColRef];
                        if (dataDesc != null)
                        {
                            ListBoxSelectedColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                (dataDesc.DictRef, dataDesc.ColRef));
                        }
                        else if (sColRef == "inverter_name")
                        {
                            ListBoxSelectedColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate("inverter_name",
                                "Inverter name"));
                        }
                    }

                    System.Collections.SortedList sortedListExportItemsD = new System.Collections.SortedList();
                    foreach (DataDescription desc in m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Values)
                    {
                        if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains(desc.ColRef))
                        {
                            sortedListExportItemsD.Add(m_pcCore.s_dbfDataBaseHandler.translate(desc.DictRef,
                                desc.ColRef), null);
                        }
                    }

                    // For details, "inverter_name" is a pseudo column not held in DetailsDDHash,
                    // so it is offered by hand, next to the other columns still available.
                    if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains("inverter_name") &&
                        sortedListExportItemsD.Count > 0)
                    {
                        sortedListExportItemsD.Add(m_pcCore.s_dbfDataBaseHandler.translate("inverter_name",
                            "Inverter name"), null);
                    }

                    foreach (string sTranslation in sortedListExportItemsD.Keys)
                    {
                        ListBoxAvailableColRefs.Items.Add(sTranslation);
                    }

                    break;

                // Additional export # D001

                case pmc_export_settings.ExportSource.EVENTS:

                    // With no stored events both lists stay empty, so HandleExportStartButton
                    // leaves the start button disabled.
                    if (m_pcCore.s_dbfDataBaseHandler.EventsDB.CountEvents() > 0)
                    {
                        // For events, SelectedColRefs holds event type names instead of column
                        // names. Each is shown through the translation key "eventtype_" plus the
                        // type.
                        foreach (string sEventType in m_pcCore.s_efExportHandler.Settings.SelectedColRefs)
                        {
                            ListBoxSelectedColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                ("eventtype_" + sEventType, sEventType));
                        }

                        // The three event types info, warn and fail are offered on the left unless
                        // already selected. Their order here is fixed, not sorted.
                        if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains("info"))
                        {
                            ListBoxAvailableColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                ("eventtype_info", "info"));
                        }
                        if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains("warn"))
                        {
                            ListBoxAvailableColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                ("eventtype_warn", "warn"));
                        }
                        if (!m_pcCore.s_efExportHandler.Settings.SelectedColRefs.Contains("fail"))
                        {
                            ListBoxAvailableColRefs.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate
                                ("eventtype_fail", "fail"));
                        }
                    }
                    break;
            }

            // The inverter list is rebuilt for every source, including summary, where its group
            // box is disabled.
            listBoxExportInverterList.Items.Clear();

            // Additional export # D001
            if (m_pcCore.s_efExportHandler.Settings.Source == pmc_export_settings.ExportSource.EVENTS)
            {
                // Only the events source offers a "complete plant" entry ahead of the real
                // inverters. Its selection is matched by translated text, because the list handler
                // stores it under that name.
                listBoxExportInverterList.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate("complete_plant", 
                    "Complete plant"));

                //  Additional export # D001

                if (m_pcCore.s_efExportHandler.Settings.InverterList.Contains(
                    m_pcCore.s_dbfDataBaseHandler.translate("complete_plant", "Complete plant")))
                {
                    listBoxExportInverterList.SelectedItems.Add(m_pcCore.s_dbfDataBaseHandler.translate
                        ("complete_plant", "Complete plant"));
                }
            }

            // Inverters are listed in the order of SortedInverterTable, and those named in
            // Settings.InverterList are preselected.
            foreach (Inverter inverter in
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values)
            {
                listBoxExportInverterList.Items.Add(inverter.Name);

                if (m_pcCore.s_efExportHandler.Settings.InverterList.Contains(inverter.Name))
                {
                    listBoxExportInverterList.SelectedItems.Add(inverter.Name);
                }
            }

            m_bInitializing = false;

            // Runs after the lists are filled, so the button reflects the restored selection.
            HandleExportStartButton();
        }
        
        /// <summary>
        /// Copies the picker dates and the selected column list into the settings just before an
        /// export. Only the day part of each picker is kept: the start becomes that day at 05:00
        /// and the end that day at 23:00. A start picked at 14:30 is therefore stored as 05:00 of
        /// the same day.
        /// </summary>
        private void SetExportSettings()
        {
            m_pcCore.s_efExportHandler.Settings.ExportBegin = datePickerExpStart.Value.Date + new TimeSpan(5, 0, 0);
            m_pcCore.s_efExportHandler.Settings.ExportEnd = datePickerExpEnd.Value.Date + new TimeSpan(23, 0, 0);
            // The list holds translated texts, and FillSelectedColRefsList receives those items as
            // shown, in their displayed order.
            m_pcCore.s_efExportHandler.Settings.FillSelectedColRefsList(ListBoxSelectedColRefs.Items);
        }

        #endregion

        #region public GUI designer event handlers

        /// <summary>
        /// Runs each time the export tab gets focus. It refuses entry, shows an info box and
        /// switches back to the settings tab when there is no project, the databases are not
        /// initialised, or there are no inverters. The null test comes before the Count test, so a
        /// missing table does not throw.
        /// </summary>
        private void OnTabExport_Enter(Object sender, EventArgs e)
        {
            if (m_mcMainConfig.ProjectHash.Count == 0 || 
                m_pcCore.s_dbfDataBaseHandler.DataBasesInitialized == false ||
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable == null ||                       // M016
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count == 0)
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoEntry", "MsgBox_NoEntry"),
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "MsgBox_Info"));
                tabControlMain.SelectedTab = gui_tabPageSettings; 
                return;
            }

            // Mono raises Enter again on every focus change inside the tab page. The page is
            // only filled on the first Enter after a Leave, so the choices made on it are kept.
            if (m_bInExportTab)
            {
                return;
            }
            // Cleared again only by OnTabExport_Leave.
            m_bInExportTab = true;

            // Set for the duration of loading, so the radio handler fired from
            // InitializeTabExport(true) does not run InitializeTabExport(false) on top of it.
            m_bEnterExportTab = true;

            // Settings are loaded before the controls are filled, since InitializeTabExport reads
            // everything from them.
            m_pcCore.s_efExportHandler.Settings.LoadSettings(m_pcCore.s_dbfDataBaseHandler.ProjectConfig, true);
            InitializeTabExport(true);

            m_bEnterExportTab = false;
        }

        private void OnTabExport_Leave(Object sender, EventArgs e)
        {
            // Lets the next Enter load the settings and refill the tab.
            m_bInExportTab = false;
        }

        // Additional export # D001

        private void gui_rBtnExpSum_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other, and both raise CheckedChanged, so only
            // the newly checked button acts. It switches the source, reads that source's database
            // range and reloads the settings. Unless the tab is being entered, it then rebuilds
            // the tab with InitializeTabExport(false).
            if (gui_rBtnExpSum.Checked)
            {
                // The inverter list is disabled for the summary source.
                gui_groupBoxInverterList.Enabled = false;
                m_pcCore.s_efExportHandler.Settings.Source = pmc_export_settings.ExportSource.SUMMARY;
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.getMinMaxTimestamp(out m_dtExportBegin, out m_dtExportEnd);
                // Source and range are set before settings are reloaded and the tab is rebuilt,
                // since InitializeTabExport(false) relies on both and does not read the range
                // itself.
                m_pcCore.s_efExportHandler.Settings.LoadSettings(m_pcCore.s_dbfDataBaseHandler.ProjectConfig, false);

                if (!m_bEnterExportTab)
                {
                    InitializeTabExport(false);
                }
            }
        }

        private void gui_rBtnExpDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the summary handler, for the details source, with the inverter list
            // enabled.
            if (gui_rBtnExpDetails.Checked)
            {
                gui_groupBoxInverterList.Enabled = true;
                m_pcCore.s_efExportHandler.Settings.Source = pmc_export_settings.ExportSource.DETAILS;
                m_pcCore.s_dbfDataBaseHandler.DetailsDB.getMinMaxTimestamp(out m_dtExportBegin, 
                    out m_dtExportEnd);     // D002
                m_pcCore.s_efExportHandler.Settings.LoadSettings(m_pcCore.s_dbfDataBaseHandler.ProjectConfig, false);

                if (!m_bEnterExportTab)
                {
                    InitializeTabExport(false);
                }
            }
        }

        private void gui_rBtnExpEvents_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the summary handler, for the events source, with the inverter list
            // enabled.
            if (gui_rBtnExpEvents.Checked)
            {
                gui_groupBoxInverterList.Enabled = true;
                m_pcCore.s_efExportHandler.Settings.Source = pmc_export_settings.ExportSource.EVENTS;
                m_pcCore.s_dbfDataBaseHandler.EventsDB.getMinMaxTimestamp(out m_dtExportBegin, 
                    out m_dtExportEnd);     // D002
                m_pcCore.s_efExportHandler.Settings.LoadSettings(m_pcCore.s_dbfDataBaseHandler.ProjectConfig, false);

                if (!m_bEnterExportTab)
                {
                    InitializeTabExport(false);
                }
            }
        }

        private void cBoxExpFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw combo index, which InitializeTabExport uses to set the combo back.
            m_pcCore.s_efExportHandler.Settings.ExportFormatSelectionIndex = comboBoxExpFormat.SelectedIndex;
        }

        /// <summary>
        /// Keeps the start picker inside the stored data range and not after the end picker.
        /// Setting Value inside this handler raises ValueChanged again, so each correction runs
        /// through the handler once more.
        /// </summary>
        private void dateExpStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dateStart = (DateTimePicker)sender;

            // MinimumDateTime marks the picker as reset by InitializeTabExport and is left
            // untouched.
            if (dateStart.Value != System.Windows.Forms.DateTimePicker.MinimumDateTime)
            {
                bool bDateReset = false;

                // Both database bounds at MinValue mean no range was found, so the start is forced
                // to today. bDateReset then skips the clamping below for this call.
                if (m_dtDBBegin == System.DateTime.MinValue && m_dtDBEnd == System.DateTime.MinValue)
                {
                    if (datePickerExpStart.Value != System.DateTime.Now.Date)
                    {
                        datePickerExpStart.Value = System.DateTime.Now.Date;
                        bDateReset = true;
                    }
                }

                // A start outside the stored range snaps to the first stored timestamp, on
                // whichever side it fell. A begin of MinValue or MaxValue gives today instead.
                if (!bDateReset && (datePickerExpStart.Value < m_dtDBBegin || datePickerExpStart.Value > m_dtDBEnd))
                {
                    if (m_dtDBBegin == System.DateTime.MinValue || m_dtDBBegin == System.DateTime.MaxValue)
                    {
                        datePickerExpStart.Value = System.DateTime.Now.Date;
                    }
                    else
                    {
                        datePickerExpStart.Value = m_dtDBBegin;
                    }
                }

                // A start after the end is pulled back to the end, except when the start is today.
                if (datePickerExpStart.Value > datePickerExpEnd.Value)
                {
                    if (datePickerExpStart.Value != System.DateTime.Now.Date)
                    {
                        datePickerExpStart.Value = datePickerExpEnd.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors dateExpStart_ValueChanged for the end picker: reset when there is no data, clamp
        /// to the stored range, and keep the end from falling before the start.
        /// </summary>
        private void dateExpEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dateEnd = (DateTimePicker)sender;

            // MaximumDateTime marks the picker as reset by InitializeTabExport and is left
            // untouched.
            if (dateEnd.Value != System.Windows.Forms.DateTimePicker.MaximumDateTime)
            {
                bool bDateReset = false;

                if (m_dtDBBegin == System.DateTime.MinValue && m_dtDBEnd == System.DateTime.MinValue)
                {
                    if (datePickerExpEnd.Value != System.DateTime.Now.Date)
                    {
                        datePickerExpEnd.Value = System.DateTime.Now.Date;
                        bDateReset = true;
                    }
                }

                // An end outside the stored range snaps to the last stored timestamp, on either
                // side. When the stored end is MinValue or the stored begin is MaxValue, today is
                // used instead.
                if (!bDateReset && (datePickerExpEnd.Value < m_dtDBBegin || datePickerExpEnd.Value > m_dtDBEnd))
                {
                    if (m_dtDBEnd == System.DateTime.MinValue || m_dtDBBegin == System.DateTime.MaxValue)
                    {
                        datePickerExpEnd.Value = System.DateTime.Now.Date;
                    }
                    else
                    {
                        datePickerExpEnd.Value = m_dtDBEnd;
                    }
                }

                // An end before the start is moved up to the start, except when the end is today.
                if (datePickerExpStart.Value > datePickerExpEnd.Value)
                {
                    if (datePickerExpEnd.Value != System.DateTime.Now.Date)
                    {
                        datePickerExpEnd.Value = datePickerExpStart.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected entries of one column list box to the end of the other. LEFT_TO_RIGHT
        /// takes them from the available list into the selected list; any other direction moves
        /// them back. Moved entries are appended rather than sorted, and nothing happens when no
        /// entry is selected.
        /// </summary>
        private void MoveSelectedItems(Direction i_eDirection)
        {
            ListBox listboxFrom, listboxTo;

            if (i_eDirection == Direction.LEFT_TO_RIGHT)
            {
                listboxFrom = ListBoxAvailableColRefs;
                listboxTo = ListBoxSelectedColRefs;
            }
            else
            {
                listboxFrom = ListBoxSelectedColRefs;
                listboxTo = ListBoxAvailableColRefs;
            }

            // SelectedIndices is a live view that changes as items are removed, so its Count is
            // checked before any removal.
            ListBox.SelectedIndexCollection selectedIndexes = listboxFrom.SelectedIndices; 

            if (selectedIndexes.Count > 0)
            {
                if (selectedIndexes.Count == 1)
                {
                    // keep old selected item - otherwise it will be lost
                    // since SelectedItem is removed
                    
                    Object sel_item = listboxFrom.SelectedItem;
                    listboxFrom.Items.Remove(sel_item);
                    listboxTo.Items.Add(sel_item);
                }
                else
                {
                    // The multi-selection is copied into an array first, since removing items from
                    // the source list changes SelectedItems while it would be enumerated.
                    Object[] selectedItems = new Object[selectedIndexes.Count];
                    listboxFrom.SelectedItems.CopyTo(selectedItems, 0);
                    foreach (Object selectedItem in selectedItems)
                    {
                        listboxFrom.Items.Remove(selectedItem);
                        listboxTo.Items.Add(selectedItem);
                    }
                }
            }
        }

        //M004 begin
        private void HandleExportStartButton()
        {
            // The export can start only when at least one column is selected. Callers run this
            // after each add or remove.
            if (ListBoxSelectedColRefs.Items.Count > 0)
            {
                gui_btnStartExport.Enabled = true;
            }
            else
            {
                gui_btnStartExport.Enabled = false;
            }
        }
        //M004 end

        //M005 begin

        private void MoveSelectedColRefs(Direction i_eDirection)
        {
            // Moves the selected entries of the selected-columns list one place up or down and
            // rebuilds the list with them still selected. First, each selected index is turned
            // into its target index; entries already packed at the top (UP) or bottom (DOWN) stay
            // put and narrow the free range. Then the list is cleared and refilled position by
            // position from the moved entries and the unselected ones, both kept in ascending
            // order.
            int firstIndex = 0;
            int lastIndex = ListBoxSelectedColRefs.Items.Count - 1;

            ArrayList selectedIndices = new ArrayList();
            ArrayList selectedItems = new ArrayList();
            ArrayList itemOffsets = new ArrayList();

            // SelectedIndices and SelectedItems come in ascending index order, so
            // selectedIndices[k] and selectedItems[k] describe the same entry.
            selectedIndices.AddRange(ListBoxSelectedColRefs.SelectedIndices);
            selectedItems.AddRange(ListBoxSelectedColRefs.SelectedItems);

            int itemCount = 0;
            ArrayList remainingIndices = new ArrayList();
            ArrayList remainingItems = new ArrayList();

            // The unselected entries keep their old indices. Refilling takes them from the front
            // of these lists in order.
            for (int i = 0; i < ListBoxSelectedColRefs.Items.Count; i++)
            {
                if (!selectedIndices.Contains(i))
                {
                    remainingIndices.Add(i);
                    remainingItems.Add((string)ListBoxSelectedColRefs.Items[i]);
                }
            }
            // The item count is saved because the list is cleared before it is refilled.
            itemCount = ListBoxSelectedColRefs.Items.Count;

            if (i_eDirection == Direction.UP)
            {
                // Walking from the top, an entry already at firstIndex cannot move; it stays, and
                // the next position becomes the new top. Otherwise it moves up by one. Selected
                // entries at indices 0 and 1 both stay, while one at index 2 with nothing selected
                // above it moves to 1.
                for (short i = 0; i < ListBoxSelectedColRefs.SelectedIndices.Count; i++)
                {
                    int MoveTo = (int)selectedIndices[i];

                    if (MoveTo == firstIndex)
                    {
                        itemOffsets.Add(false);
                        firstIndex++;
                    }
                    else if (--MoveTo == firstIndex)
                    {
                        itemOffsets.Add(true);
                        firstIndex++;
                    }
                    else
                        itemOffsets.Add(true);

                    selectedIndices[i] = MoveTo;
                }

                // offset counts selected entries that moved up into a slot. The unselected entry
                // they pushed down is then found at i minus offset and placed right after them.
                // Tracing A,B,C,D with C selected: C's target is 1, the rest keep 0,1,3. The
                // refill gives A, then C at 1 with offset 1, then B found at 2 minus 1, then D, so
                // A,C,B,D.
                int offset = 0;
                ListBoxSelectedColRefs.Items.Clear();
                for (int i = 0; i < itemCount; i++)
                {
                    if (selectedIndices.Contains(i))
                    {
                        this.ListBoxSelectedColRefs.SetSelected(this.ListBoxSelectedColRefs.Items.Add
                            ((string)selectedItems[selectedIndices.IndexOf(i)]), true);
                        if ((bool)itemOffsets[selectedIndices.IndexOf(i)])
                            offset++;

                        // Entries are consumed in ascending order, so the one just placed sits at
                        // the front of each list.
                        selectedIndices.RemoveAt(0);
                        selectedItems.RemoveAt(0);
                        itemOffsets.RemoveAt(0);
                    }
                    else
                    {
                        if (remainingIndices.Contains(i))
                        {
                            ListBoxSelectedColRefs.Items.Add((string)remainingItems
                                [remainingIndices.IndexOf(i)]);
                            remainingIndices.RemoveAt(0);
                            remainingItems.RemoveAt(0);
                        }
                        else if (remainingIndices.Contains(i - offset))
                        {
                            ListBoxSelectedColRefs.Items.Add((string)remainingItems
                                [remainingIndices.IndexOf(i - offset)]);
                            remainingIndices.RemoveAt(0);
                            remainingItems.RemoveAt(0);
                            offset = 0;
                        }
                    }
                }
            }
            else if (i_eDirection == Direction.DOWN)
            {
                // Walking from the bottom, an entry already at lastIndex stays, and the position
                // above becomes the new bottom. Otherwise it moves down by one.
                for (int i = ListBoxSelectedColRefs.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    int MoveTo = (int)selectedIndices[i];

                    if (MoveTo == lastIndex)
                    {
                        itemOffsets.Add(false);
                        lastIndex--;
                    }
                    else if (++MoveTo == lastIndex)
                    {
                        itemOffsets.Add(true);
                        lastIndex++;
                    }
                    else
                        itemOffsets.Add(true);

                    selectedIndices[i] = MoveTo;
                }

                // When position i has no moved entry and no unselected entry kept that index, the
                // next unselected entry in order fills it. Tracing A,B,C,D with B selected: B's
                // target is 2, the rest keep 0,2,3. The refill gives A, then C for the empty slot
                // 1, then B at 2, then D, so A,C,B,D.
                ListBoxSelectedColRefs.Items.Clear();
                for (int i = 0; i < itemCount; i++)
                {
                    if (selectedIndices.Contains(i))
                    {
                        this.ListBoxSelectedColRefs.SetSelected(this.ListBoxSelectedColRefs.Items.Add
                            ((string)selectedItems[selectedIndices.IndexOf(i)]), true);

                        selectedIndices.RemoveAt(0);
                        selectedItems.RemoveAt(0);
                        itemOffsets.RemoveAt(0);
                    }
                    else
                    {
                        if (remainingIndices.Contains(i))
                        {
                            ListBoxSelectedColRefs.Items.Add((string)remainingItems
                                [remainingIndices.IndexOf(i)]);
                            remainingIndices.RemoveAt(0);
                            remainingItems.RemoveAt(0);
                        }
                        else
                        {
                            ListBoxSelectedColRefs.Items.Add((string)remainingItems[0]);
                            remainingIndices.RemoveAt(0);
                            remainingItems.RemoveAt(0);
                        }
                    }
                }
            }
        }

        //M005 end

        private void btnMoveUp_Click(Object sender, System.EventArgs e)
        {
            // Reordering leaves the item count unchanged, so the start button is not rechecked
            // here or below.
            MoveSelectedColRefs(Direction.UP);
        }

        private void btnMoveDown_Click(Object sender, System.EventArgs e)
        {
            MoveSelectedColRefs(Direction.DOWN);
        }

        private void availListBox_DoubleClick(Object sender, System.EventArgs e)
        {
            // Double-clicking an available column moves the current selection across and rechecks
            // the start button.
            MoveSelectedItems(Direction.LEFT_TO_RIGHT);
            HandleExportStartButton(); //M004
        }

        private void btnAddOne_Click(Object sender, System.EventArgs e)
        {
            MoveSelectedItems(Direction.LEFT_TO_RIGHT);
            HandleExportStartButton(); //M004
        }

        private void btnAddAll_Click(Object sender, System.EventArgs e)
        {
            // Selects every available entry, so MoveSelectedItems moves them all in one pass.
            for (int i = 0; i < ListBoxAvailableColRefs.Items.Count; i++)
            {
                ListBoxAvailableColRefs.SetSelected(i, true);
            }

            MoveSelectedItems(Direction.LEFT_TO_RIGHT);
            HandleExportStartButton(); //M004
        }

        private void selListBox_DoubleClick(Object sender, System.EventArgs e)
        {
            // Selected columns go back to the available list, appended at its end, and the start
            // button is rechecked.
            MoveSelectedItems(Direction.RIGHT_TO_LEFT);
            HandleExportStartButton(); //M004
        }

        private void btnRemOne_Click(Object sender, System.EventArgs e)
        {
            MoveSelectedItems(Direction.RIGHT_TO_LEFT);
            HandleExportStartButton(); //M004
        }

        private void btnRemAll_Click(Object sender, System.EventArgs e)
        {
            // Selecting every entry first lets MoveSelectedItems return all selected columns to
            // the available list, after which the start button is disabled.
            for (int i = 0; i < ListBoxSelectedColRefs.Items.Count; i++)
            {
                ListBoxSelectedColRefs.SetSelected(i, true);
            }
            MoveSelectedItems(Direction.RIGHT_TO_LEFT);
            HandleExportStartButton(); //M004
        }

        /// <summary>
        /// One button both starts and cancels. With no export running, it saves the tab's choices
        /// into the settings, asks for a target file and starts the export. While exporting, it
        /// asks the handler to cancel. Any other state is ignored.
        /// </summary>
        private void gui_btnStartExport_Click(Object sender, System.EventArgs e)
        {
            if (m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.NOEXPORT)
            {
                // Settings are filled before StartExport, so the export uses the current dates and
                // columns.
                SetExportSettings();
                saveFileDialogExport.AddExtension = true;
                string strFilter = "";

                if (m_pcCore.s_efExportHandler.Settings.Format == pmc_export_settings.ExportFormat.FORMAT_XLS)
                {
                    // The spreadsheet format must be confirmed first. Answering No leaves
                    // strFilter empty, so no file dialog opens and no export starts.
                    if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_ExcelExport", 
                        "MsgBox_ExcelExport"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", 
                        "MsgBox_Info"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        strFilter = m_pcCore.s_dbfDataBaseHandler.translate("Str_ExcelFiles", "Str_ExcelFiles");
                        saveFileDialogExport.DefaultExt = "xls";
                    }
                }
                else if (m_pcCore.s_efExportHandler.Settings.Format == pmc_export_settings.ExportFormat.FORMAT_XML)
                {
                    strFilter = m_pcCore.s_dbfDataBaseHandler.translate("Str_XMLFiles", "Str_XMLFiles");
                    saveFileDialogExport.DefaultExt = "xml";
                }
                else
                {
                    strFilter = m_pcCore.s_dbfDataBaseHandler.translate("Str_TextFiles", "Str_TextFiles");
                    saveFileDialogExport.DefaultExt = "txt";
                }

                if (strFilter != "")
                {
                    // The translated text is used as the dialog filter string as it stands.
                    saveFileDialogExport.Filter = strFilter;
                    if (saveFileDialogExport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The progress bar switches to exporting with a fast 50 ms refresh, and
                        // timerExport starts polling before StartExport is called. The button text
                        // then becomes the cancel label.
                        m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.EXPORTING;
                        timerProgressbar.Interval = 50;
                        timerExport.Start();
                        m_pcCore.s_efExportHandler.StartExport(saveFileDialogExport.FileName);
                        gui_btnStartExport.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnCancelExport", 
                            "gui_btnCancelExport");
                    }
                }
            }
            else if (m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.EXPORTING)
            {
                m_pcCore.s_efExportHandler.CancelExport();
            }
        }

        /// <summary>
        /// Polls the export handler's state. Each final state stops the timer first, because the
        /// modal message box that follows would otherwise keep receiving ticks while open. Once the
        /// box is confirmed, the handler is reset, the progress bar goes to LASTSTATE with a 2000
        /// ms refresh, and the button shows the start label again. Any other state leaves the timer
        /// running.
        /// </summary>
        private void timerExport_Tick(Object sender, System.EventArgs e)
        {
            if (m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.EXPORT_CANCEL)
            {
                this.timerExport.Stop();
                if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_ExportCanceled", 
                    "Export canceled!"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "Info"), 
                    MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK)
                {
                    m_pcCore.s_efExportHandler.ResetExport();
                    m_pcCore.s_pbProgressBarState.Progress = 0;
                    m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.LASTSTATE;
                    timerProgressbar.Interval = 2000;
                    gui_btnStartExport.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnStartExport", 
                        "Start export");
                }
            }
            else if (m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.EXPORT_ERROR)
            {
                this.timerExport.Stop();
                //Rev4 A5 begin
                if (MessageBox.Show(m_pcCore.s_efExportHandler.ExceptionMessage, m_pcCore.s_dbfDataBaseHandler.
                    translate("Str_ExportError", "Export error"), MessageBoxButtons.OK) == 
                    System.Windows.Forms.DialogResult.OK)
                //Rev4 A5 end
                {
                    m_pcCore.s_efExportHandler.ResetExport();
                    m_pcCore.s_pbProgressBarState.Progress = 0;
                    m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.LASTSTATE;
                    timerProgressbar.Interval = 2000;
                    gui_btnStartExport.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnStartExport", 
                        "Start export");
                }
            }
            else if (m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.EXPORT_SUCCESS)
            {
                this.timerExport.Stop();
                if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_ExportSuccess", 
                    "Export succeded!"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "Info"), 
                    MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK)
                {
                    // Only a successful export saves the settings to the project configuration.
                    // The cancel and error branches do not call SaveSettings.
                    m_pcCore.s_efExportHandler.Settings.SaveSettings(m_pcCore.s_dbfDataBaseHandler.ProjectConfig);
                    m_pcCore.s_efExportHandler.ResetExport();
                    m_pcCore.s_pbProgressBarState.Progress = 0;
                    m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.LASTSTATE;
                    timerProgressbar.Interval = 2000;
                    gui_btnStartExport.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnStartExport", 
                        "Start export");
                }
            }
        }

        /// <summary>
        /// Opens the export options dialog. Only when it closes with OK are its three check boxes
        /// copied into export flags and its four combo selections into the settings; cancelling
        /// copies nothing back here.
        /// </summary>
        private void gui_btnExportSettings_Click(object sender, EventArgs e)
        {
            gui_FormExportSettings frmExportSettings = new gui_FormExportSettings();

            // The dialog is handed the handler's Settings, the database handler and the main
            // configuration before it is shown.
            frmExportSettings.m_esSettings = m_pcCore.s_efExportHandler.Settings;
            frmExportSettings.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
            frmExportSettings.m_mcConfig = m_mcMainConfig;

            if (frmExportSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Each check box maps to one flag, added when checked and removed otherwise, so
                // the flag follows the box either way.
                if (frmExportSettings.gui_cBoxLineNum.Checked)
                {
                    m_pcCore.s_efExportHandler.Settings.addExportFlag(
                        pmc_export_settings.ExportFlags.FLAG_LINENUMBER);
                }
                else
                {
                    m_pcCore.s_efExportHandler.Settings.removeExportFlag(
                        pmc_export_settings.ExportFlags.FLAG_LINENUMBER);
                }

                if (frmExportSettings.gui_cBoxTimeLine.Checked)
                {
                    m_pcCore.s_efExportHandler.Settings.addExportFlag(
                        pmc_export_settings.ExportFlags.FLAG_TIMELINE);
                }
                else
                {
                    m_pcCore.s_efExportHandler.Settings.removeExportFlag(
                        pmc_export_settings.ExportFlags.FLAG_TIMELINE);
                }

                if (frmExportSettings.gui_cBoxHeaderLine.Checked)
                {
                    m_pcCore.s_efExportHandler.Settings.addExportFlag(
                        pmc_export_settings.ExportFlags.FLAG_HEADLINE);
                }
                else
                {
                    m_pcCore.s_efExportHandler.Settings.removeExportFlag
                        (pmc_export_settings.ExportFlags.FLAG_HEADLINE);
                }

                // Separator, quote, decimal separator and time format are stored as raw combo
                // indices.
                m_pcCore.s_efExportHandler.Settings.ExportSeperatorSelectionIndex =
                    frmExportSettings.comboBoxExpColSplit.SelectedIndex;
                m_pcCore.s_efExportHandler.Settings.ExportInvertedCommaSelectionIndex =
                    frmExportSettings.comboBoxInvertedComma.SelectedIndex;
                m_pcCore.s_efExportHandler.Settings.ExportDecimalSeperatorSelectionIndex =
                    frmExportSettings.comboBoxDecimalSeperator.SelectedIndex;
                m_pcCore.s_efExportHandler.Settings.ExportTimeFormatSelectionIndex =
                    frmExportSettings.comboBoxTimeFormat.SelectedIndex;
            }
        }
        /// <summary>
        /// Rebuilds Settings.InverterList from scratch on each user change of the selection, keyed
        /// by inverter name. Changes made while InitializeTabExport fills the list are ignored.
        /// </summary>
        private void gui_listBoxExportInverterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bInitializing)
            {
                m_pcCore.s_efExportHandler.Settings.InverterList.Clear();

                //Additional export # D001
                if (listBoxExportInverterList.SelectedItems.Contains(
                    m_pcCore.s_dbfDataBaseHandler.translate("complete_plant", "Complete plant")))
                {
                    // "Complete plant" is not a stored inverter, so an Inverter object is built
                    // for it with serial number "0" and a transparent graph colour. It is stored
                    // under its translated name, the same text InitializeTabExport looks up to
                    // reselect it.
                    Inverter cp_inverter = new Inverter();
                    cp_inverter.SerialNumber = "0";
                    cp_inverter.Name = m_pcCore.s_dbfDataBaseHandler.translate("complete_plant", "Complete plant");
                    cp_inverter.GraphColor = Color.Transparent;

                    m_pcCore.s_efExportHandler.Settings.InverterList.Add(cp_inverter.Name, cp_inverter);
                }

                // Real inverters are matched against the selection by display name.
                foreach (Inverter inverter in
                    m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values)
                {
                    if (listBoxExportInverterList.SelectedItems.Contains(inverter.Name))
                    {
                        m_pcCore.s_efExportHandler.Settings.InverterList.Add(inverter.Name, inverter);
                    }
                }
            }
        }

        #endregion

        #region form events

        /// <summary>
        /// Opens the debug log only in demo mode, and only once, since an existing writer is kept.
        /// </summary>
        private void OpenLogFile()
        {
            if (Program_Core.Demomode)
            {
                const string szCompanyFolder = "\\EVRAVAN Solar Electric GmbH";
                const string szProductFolder = "\\PIKO Master Control\\";
                // The folder constants start with a backslash and the product folder ends with
                // one, so plain concatenation gives a full path below the machine-wide application
                // data folder.
                string appDatapath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    szCompanyFolder + szProductFolder;

                // The StreamWriter opens the file for appending, so earlier log entries are kept.
                if (m_swDebugLog == null)
                    m_swDebugLog = new StreamWriter(appDatapath + "ErrorLog_PMC.txt", true);
            }
        }

        #endregion
    }

    #endregion
}
