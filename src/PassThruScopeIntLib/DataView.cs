/*
 * Shows live vehicle parameter values on a WPF page placed in a caller's native window, one grid
 * row per chosen PID with its name, its value and a unit picker, plus connect, data choice and CSV
 * logging controls. CreateDataViewPageInternal builds the page and a Vehicle data source and
 * stores their state under the page's handle; UpdateDashboardInternal and DestroyDataViewInternal
 * take that handle to find the state again. Data source callbacks put the newest DataValue per PID
 * into PidValueStorage under a lock, and each UpdateDashboardInternal call reads it under the same
 * lock and writes it to the labels in the chosen unit. Choosing data opens ModuleSelectionDialog,
 * whose ordered list of PID keys replaces the subscriptions and rebuilds the grid rows. The gauge
 * entry points only check that the handle is known.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvraNo.Common;
using EvraNo.DataLog;
using EvraNo.DataSource;
using EvraNo.VehicleApi;
using Microsoft.Win32;

namespace PassThruScopeIntLib
{
    /// <summary>
    /// Static entry points that take a page handle and look up its DataViewInfo in ViewInfoMap; a
    /// handle that is not in the map gives StatusCode.Error_InvalidDashboard.
    /// </summary>
    class DataView
    {
        /// <summary>
        /// Dictionary of active dashboards, mapped to the primary window hWnd.
        /// </summary>
        static Dictionary<IntPtr, DataViewInfo> ViewInfoMap = new Dictionary<IntPtr, DataViewInfo>();

        /// <summary>
        /// Class to store persistent dashboard window and logic data.
        /// </summary>
        private class DataViewInfo
        {
            #region Members

            /// <summary>
            /// Handle passed by the caller to CreateDataViewPageInternal; the host page is created
            /// as its child.
            /// </summary>
            public IntPtr hWndParent;
            /// <summary>
            /// Handle of the host page's HwndSource; it is both this object's key in ViewInfoMap
            /// and the handle given back to the caller.
            /// </summary>
            public IntPtr hWndHostPage;
            /// <summary>
            /// Host page whose Content is the whole layout; its hwndSource is disposed in
            /// DestroyDataViewInternal.
            /// </summary>
            public VisualHostPage hostPage;

            // Dashboard settings JSON string.
            public string strDashboardSettingsJson;

            #region PidData

            /// <summary>
            /// Caption is switched between Connect and Disconnect by UpdateDashboardInternal to
            /// match the data source status.
            /// </summary>
            public Button buttonConnect;
            /// <summary>
            /// Read-only, so only UpdateDashboardInternal changes its text, and only when the
            /// status differs from lastStatus.
            /// </summary>
            public TextBox textStatus;
            /// <summary>
            /// Caption follows logging: "Stop Logging" once a file is opened, "Start New Log File"
            /// once logging stops.
            /// </summary>
            public Button buttonLog;
            /// <summary>
            /// Shows the log file name and its estimated size, refreshed only while Logger is set.
            /// </summary>
            public Label logStatus;

            /// <summary>
            /// Three-column grid: row 0 holds fixed headers, and each row from 1 on holds one PID
            /// from PidDesiredList, rebuilt by RepopulateGridView.
            /// </summary>
            public Grid contentGrid;

            /// <summary>
            /// Connection status last update.
            /// Must be enum of type EvraNo.VehicleApi.VehicleDataSource.ConnectionStatus
            /// </summary>
            public VehicleDataSource.ConnectionStatus lastStatus;

            /// <summary>
            /// List of desired PIDs to request and show.
            /// Is a list of PID keys, and is maintained in user-provided order.
            /// </summary>
            public List<uint> PidDesiredList = new List<uint>();

            /// <summary>
            /// Dictionary of comboboxes indexed by PID Key.
            /// </summary>
            public Dictionary<uint, ComboBox> PidUnitDropDowns = new Dictionary<uint, ComboBox>();

            /// <summary>
            /// Per-PID Unit objects in the same order as the combo box's string items, so a combo
            /// box index can be turned back into a Unit.
            /// </summary>
            public Dictionary<uint, List<Unit>> PidUnitDropDownOptions = new Dictionary<uint, List<Unit>>();

            /// <summary>
            /// Dictionary of labels indexed by PID.
            /// </summary>
            public Dictionary<uint, Label> PidValueLabels = new Dictionary<uint, Label>();

            /// <summary>
            /// Dictionary of label background colors indexed by PID.
            /// </summary>
            public Dictionary<uint, Color> PidValueBackground = new Dictionary<uint, Color>();

            /// <summary>
            /// Dictionary of last value update times.
            /// </summary>
            public Dictionary<uint, ulong> PidValueLastUpdateTime = new Dictionary<uint, ulong>();

            /// <summary>
            /// Dictionary of last value update numbers, for updating timestamps.
            /// </summary>
            public Dictionary<uint, object> PidValueLastValue = new Dictionary<uint, object>();

            /// <summary>
            /// Dictionary of labels indexed by PID.
            /// </summary>
            public Dictionary<uint, Label> PidTitleLabels = new Dictionary<uint, Label>();

            /// <summary>
            /// Storage of last-update values.
            /// </summary>
            public Dictionary<uint, DataValue> PidValueStorage = new Dictionary<uint, DataValue>();

            /// <summary>
            /// Vehicle for storing the current data in.
            /// </summary>
            public Vehicle ContainerVehicle;

            /// <summary>
            /// Logging functionality.
            /// </summary>
            public DataLogWriter Logger;

            /// <summary>
            /// Logger filename.
            /// </summary>
            public string LoggerFile = "";
            #endregion

            #endregion

            #region Event Handlers


            /// <summary>
            /// Called when the CONNECT/DISCONNECT button is clicked.
            /// </summary>
            public void ToggleConnection(object sender, EventArgs e)
            {
                // Nothing happens until the vehicle exists; CreateDataViewPageInternal sets it up
                // before any button is wired.
                if (ContainerVehicle != null)
                {
                    // Only NotConnected leads to a connect request; Connected and Connecting both
                    // request a disconnect, which matches the "Disconnect" caption shown in both
                    // states.
                    if (ContainerVehicle.ConnectedDataSource.Status == VehicleDataSource.ConnectionStatus.NotConnected)
                    {
                        // This only asks for a status change; the result shows up later in Status,
                        // which UpdateDashboardInternal polls.
                        ContainerVehicle.ConnectedDataSource.RequestConnectionStatus(VehicleDataSource.ConnectionStatus.Connected);
                    }
                    else
                    {
                        ContainerVehicle.ConnectedDataSource.RequestConnectionStatus(VehicleDataSource.ConnectionStatus.NotConnected);
                    }
                }
            }

            /// <summary>
            /// Called when LOG/NEW LOG is clicked. Reopens logger output on the same filestream.
            /// </summary>
            public void OnLogFile(object sender, EventArgs e)
            {
                // Logger doubles as the on/off flag: non-null means a file is being written, so
                // this click stops logging.
                if (Logger != null)
                {
                    // Close active log file.
                    if (ContainerVehicle != null && ContainerVehicle.ConnectedDataSource != null)
                    {
                        // Monitoring is stopped and the writer detached before the reference is
                        // dropped, so no further values reach the closed log.
                        Logger.OnStopMonitoring();
                        ContainerVehicle.ConnectedDataSource.RemoveDataSourceOutput(Logger);
                    }
                    Logger = null;
                    buttonLog.Content = "Start New Log File";
                }
                else
                {
                    // Start a log file.
                    string CurrentTime = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                    // The base name also goes to DataLogWriter as its second argument; the
                    // suggested file name adds the local time in yyyy-MM-dd_HH-mm-ss form and a
                    // .csv extension.
                    string DefaultLogName = string.Format("PassThruScope");
                    string defaultName = DefaultLogName + "_" + CurrentTime + ".csv";

                    string filename = "";
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "CSV File (*.csv)|*.csv|All files (*.*)|*.*";
                    sfd.FileName = defaultName;
                    // If the dialog is cancelled, filename stays empty, File.Create throws, and
                    // the catch turns that into a null stream, so the click changes nothing.
                    if (sfd.ShowDialog() == true)
                        filename = sfd.FileName;

                    FileStream fs;
                    // Any failure to create the file, whether a cancel, a bad path or denied
                    // access, is handled the same way and silently.
                    try
                    {
                        fs = File.Create(filename);
                    }
                    catch
                    {
                        fs = null;
                    }
                    if (fs != null)
                    {
                        if (Logger != null && ContainerVehicle != null && ContainerVehicle.ConnectedDataSource != null)
                        {
                            Logger.OnStopMonitoring();
                            ContainerVehicle.ConnectedDataSource.RemoveDataSourceOutput(Logger);
                        }
                        // Keeps only the part after the last backslash for the status label; e.g.
                        // "logs\run.csv" gives "run.csv", and a name with no backslash gives
                        // LastIndexOf -1, so Substring(0) keeps the whole name.
                        LoggerFile = filename.Substring(filename.LastIndexOf('\\') + 1);
                        buttonLog.Content = "Stop Logging";
                        // The writer gets the new stream and is added as an output of the data
                        // source, and monitoring is started so values flow into it.
                        Logger = new DataLogWriter(fs, DefaultLogName);
                        ContainerVehicle.ConnectedDataSource.AddDataSourceOutput(Logger);
                        ContainerVehicle.ConnectedDataSource.StartMonitoring();
                    }

                }
            }


            /// <summary>
            /// Function for opening the initial dashboard form with the desired PIDs to request.
            /// </summary>
            public void OnPidsSelected(object sender, EventArgs e)
            {
                // The same list object is locked by RepopulateGridView and UpdateDashboardInternal
                // around their walks of the PID list.
                lock (PidDesiredList)
                {
                    ModuleSelectionDialog dlg = new ModuleSelectionDialog(ContainerVehicle);
                    var dialogresults = dlg.ShowDialog();
                    // Cancel or closing the dialog leaves subscriptions, the list and the grid
                    // unchanged.
                    if (dialogresults.Value)
                    {
                        // All existing subscriptions are dropped before the new set is added, so
                        // PIDs left out of the new selection stop reporting.
                        ContainerVehicle.ConnectedDataSource.UnsubscribeAndUnmonitorAllItemUpdates();

                        // The old list is emptied and the field then points at the dialog's list,
                        // whose order (the module walk order of ButtonAccept) becomes the grid's
                        // row order.
                        PidDesiredList.Clear();
                        PidDesiredList = dlg.SelectedKeyList;

                        //Do subscription updating, with Observer.
                        foreach (uint pid in PidDesiredList)
                        {
                            // Subscription keys are "#" plus the decimal PID key; e.g. key 12
                            // becomes "#12".
                            string PidKey = string.Format("#{0}", pid);
                            ContainerVehicle.ConnectedDataSource.SubscribeToDataItemUpdate(PidKey, OnDataValueUpdate);
                        }

                        // The grid is rebuilt after subscribing, so every selected PID has a row
                        // and a value label for UpdateDashboardInternal to fill.
                        RepopulateGridView();
                    }
                }
            }

            public void WinFormsTestDialog()
            {
                System.Windows.Forms.Form prompt = new System.Windows.Forms.Form()
                {
                    Width = 500,
                    Height = 100,
                };
                prompt.Text = "TestCaption";
                System.Windows.Forms.Label textLabel = new System.Windows.Forms.Label() { Left = 50, Top = 20, Text = "Haha!" };
                System.Windows.Forms.NumericUpDown inputBox = new System.Windows.Forms.NumericUpDown() { Left = 50, Top = 50, Width = 400 };
                System.Windows.Forms.Button confirmation = new System.Windows.Forms.Button() { Text = "Ok", Left = 350, Width = 100, Top = 70 };
                confirmation.Click += (s, ee) => { prompt.Close(); };
                prompt.Controls.Add(confirmation);
                prompt.Controls.Add(textLabel);
                prompt.Controls.Add(inputBox);
                prompt.ShowDialog();
            }

            #endregion


            /// <summary>
            /// Updates the view when new data is available.
            /// </summary>
            public void OnDataValueUpdate(DataValue value)
            {
                // The same lock is held by UpdateDashboardInternal while it enumerates, so the
                // dictionary is not changed during that walk.
                lock (PidValueStorage)
                {
                    // Only the newest value per PidKey is kept; a later update overwrites the
                    // earlier one, and the key is the value's own PidKey.
                    PidValueStorage[value.PidKey] = value;
                }
            }

            /// <summary>
            /// Repopulates the gridview based on the latest available PID data.
            /// </summary>
            public void RepopulateGridView()
            {
                //Delete all except the top row.
                if (contentGrid.RowDefinitions.Count > 1)
                {
                    // Row 0 holds the header labels; e.g. with 4 row definitions, RemoveRange(1,
                    // 3) leaves only row 0.
                    contentGrid.RowDefinitions.RemoveRange(1, contentGrid.RowDefinitions.Count - 1);
                }
                //Wipe away all exist contents below the top row.
                foreach (UIElement value in PidTitleLabels.Values)
                {
                    // Only controls recorded in the PID dictionaries are removed, so the header
                    // labels in row 0 stay in place.
                    contentGrid.Children.Remove(value);
                }
                PidTitleLabels.Clear();
                foreach (UIElement value in PidValueLabels.Values)
                {
                    contentGrid.Children.Remove(value);
                }
                PidValueLabels.Clear();
                // Clearing the background, update time and last value entries makes
                // UpdateDashboardInternal start each PID's timing afresh on its next pass;
                // PidValueStorage is not cleared, so stored values survive a rebuild.
                PidValueBackground.Clear();
                PidValueLastUpdateTime.Clear();
                PidValueLastValue.Clear();
                foreach (UIElement value in PidUnitDropDowns.Values)
                {
                    contentGrid.Children.Remove(value);
                }
                PidUnitDropDowns.Clear();
                foreach (List<Unit> valueList in PidUnitDropDownOptions.Values)
                {
                    valueList.Clear();
                }
                PidUnitDropDownOptions.Clear();
                
                // Rows for PIDs start at 1 because row 0 is the header.
                int repopulationIndex = 1;
                // Alternates row shading: the first PID row is white, the second light grey, the
                // third white again, and so on.
                bool flipBackground = false;

                lock (PidDesiredList)
                {
                    //Make rows for the PIds that are desired.
                    foreach (uint pid in PidDesiredList)
                    {
                        // Tag records which PID the row belongs to; Auto height sizes the row to
                        // its controls.
                        contentGrid.RowDefinitions.Add(new RowDefinition
                        {
                            Tag = pid,
                            Height = new GridLength(1, GridUnitType.Auto)
                        });

                        //Add title to the left.
                        Label titleLabel = new Label
                        {
                            Content = ModuleDataSource.MasterPidInfoList[pid].Name ?? "",
                            HorizontalAlignment = HorizontalAlignment.Stretch
                        };

                        //Add value label to the middle.
                        Label valueLabel = new Label
                        {
                            Content = "-",
                            HorizontalAlignment = HorizontalAlignment.Stretch,
                            HorizontalContentAlignment = HorizontalAlignment.Center
                        };
                        if (flipBackground)
                        {
                            var color = Color.FromRgb(232, 232, 232);
                            var colorBrush = new System.Windows.Media.SolidColorBrush(color);
                            titleLabel.Background = colorBrush;
                            valueLabel.Background = colorBrush;
                            PidValueBackground[pid] = color;
                        }
                        else
                        {
                            var color = Color.FromRgb(255, 255, 255);
                            var colorBrush = new System.Windows.Media.SolidColorBrush(color);
                            titleLabel.Background = colorBrush;
                            valueLabel.Background = colorBrush;
                            PidValueBackground[pid] = color;
                        }
                        flipBackground = !flipBackground;

                        //Add dropdown to the right.
                        ComboBox dropDown = new ComboBox();
                        List<string> dropDownItems = new List<string>();

                        // Choices come from Unit.GetListForCategory for the category of the PID's
                        // native unit; the strings shown and PidUnitDropDownOptions are filled in
                        // one loop, so index i names the same unit in both.
                        ReadOnlyCollection<Unit> units = Unit.GetListForCategory(ModuleDataSource.MasterPidInfoList[pid].Unit.Category);
                        PidUnitDropDownOptions[pid] = new List<Unit>();
                        foreach (var item in units)
                        {
                            dropDownItems.Add(item.ShortString);
                            PidUnitDropDownOptions[pid].Add(item);
                        }

                        // ItemsSource is set before SelectedIndex so the index refers to loaded
                        // items; if the native unit is not in the list, IndexOf returns -1 and the
                        // box starts with nothing selected.
                        dropDown.ItemsSource = dropDownItems;

                        // The PID's native unit is preselected once the items are in place, so
                        // the value first shows in the unit it is reported in.
                        dropDown.SelectedIndex = PidUnitDropDownOptions[pid].IndexOf(ModuleDataSource.MasterPidInfoList[pid].Unit);

                        // Each PID takes one row: the title in column 0, the value in column 1 and
                        // the unit box in column 2, with each control recorded so the next rebuild
                        // can remove it.
                        Grid.SetRow(titleLabel, repopulationIndex);
                        Grid.SetColumn(titleLabel, 0);
                        contentGrid.Children.Add(titleLabel);
                        PidTitleLabels[pid] = titleLabel;

                        Grid.SetRow(valueLabel, repopulationIndex);
                        Grid.SetColumn(valueLabel, 1);
                        contentGrid.Children.Add(valueLabel);
                        PidValueLabels[pid] = valueLabel;

                        Grid.SetRow(dropDown, repopulationIndex);
                        Grid.SetColumn(dropDown, 2);
                        contentGrid.Children.Add(dropDown);
                        PidUnitDropDowns[pid] = dropDown;

                        repopulationIndex++;
                    }
                }
            }

        }


        /// <summary>
        /// Creates an associated page for a specific hWnd.
        /// </summary>
        /// <param name="hWndParent">Parent window handle.</param>
        /// <param name="hWndPage">Returned child window handle.</param>
        public static StatusCode CreateDataViewPageInternal(IntPtr hWndParent, out IntPtr hWndPage)
        {
            //Initialize to always failure.
            hWndPage = IntPtr.Zero;
            // A new DataViewInfo starts with no PIDs chosen and no logger.
            DataViewInfo pViewInfo = new DataViewInfo();

            //Setup the vehicle connection context on a default device type.
            pViewInfo.ContainerVehicle = new Vehicle();
            // The data source has to exist before the device type can be set on it.
            pViewInfo.ContainerVehicle.CreateVehicleDataSource();
            pViewInfo.ContainerVehicle.ConnectedDataSource.SetDesiredDeviceType(VehicleDeviceType.PassThruScopeRedirect);
            // The page starts disconnected; connecting waits for the Connect button.
            pViewInfo.ContainerVehicle.ConnectedDataSource.RequestConnectionStatus(VehicleDataSource.ConnectionStatus.NotConnected);

            //If we have a datalogger, subscribe.
            if (pViewInfo.Logger != null)
            {
                pViewInfo.ContainerVehicle.ConnectedDataSource.AddDataSourceOutput(pViewInfo.Logger);
                pViewInfo.ContainerVehicle.ConnectedDataSource.StartMonitoring();
            }

            pViewInfo.hWndParent = hWndParent;

            //Use a white background.
            Color windowsBackgroundColor = System.Windows.Media.Color.FromRgb(255, 255, 255);     //R G B
            //Make a child panel with said parent and background color.
            pViewInfo.hostPage = VisualHostPage.CreateVisualHostPage(hWndParent, windowsBackgroundColor);
            // The host page's own handle, not the parent's, identifies this page in ViewInfoMap
            // and is what callers pass to the other entry points.
            pViewInfo.hWndHostPage = pViewInfo.hostPage.hwndSource.Handle;

            //Create the connect button and mouse click event.
            pViewInfo.buttonConnect = new Button { Content = "Connect", Margin = new Thickness(4), Padding = new Thickness(4) };
            pViewInfo.textStatus = new TextBox { Text = "--- Loading ---", Margin = new Thickness(4), BorderThickness = new Thickness(1), BorderBrush = Brushes.Black,
                VerticalAlignment = VerticalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center, HorizontalContentAlignment = HorizontalAlignment.Center, IsReadOnly = true };
            // Handlers are bound to this page's DataViewInfo, so each page drives only its own
            // vehicle and logger.
            pViewInfo.buttonConnect.Click += pViewInfo.ToggleConnection;
            pViewInfo.buttonLog = new Button { Content = "Start Log File", Margin = new Thickness(4), Padding = new Thickness(4) };
            pViewInfo.buttonLog.Click += pViewInfo.OnLogFile;
            pViewInfo.logStatus = new Label { Content = "", VerticalAlignment = VerticalAlignment.Center };


            // Toolbar laid out left to right in the order children are added: status label and
            // box, connect, Choose Data, log button, log status.
            StackPanel radioAndStatus = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Background = Brushes.Cornsilk
            };
            radioAndStatus.Children.Add(new Label { Content = "Status: ", VerticalAlignment = VerticalAlignment.Center });
            radioAndStatus.Children.Add(pViewInfo.textStatus);
            radioAndStatus.Children.Add(pViewInfo.buttonConnect);

            Button choosePidButton = new Button { Content = "Choose Data", Margin = new Thickness(4), Padding = new Thickness(4) };
            choosePidButton.Click += pViewInfo.OnPidsSelected;
            radioAndStatus.Children.Add(choosePidButton);

            radioAndStatus.Children.Add(pViewInfo.buttonLog);
            radioAndStatus.Children.Add(pViewInfo.logStatus);


            // Row 0 is the Auto-height header row; the three star columns split the width evenly
            // between name, value and units.
            Grid contentGrid = new Grid();
            contentGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            contentGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            contentGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            contentGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            Label pidTitleTitleLabel = new Label {
                Content = "Name",
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Label pidValueTitleLabel = new Label
            {
                Content = "Value",
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Label pidUnitTitleLabel = new Label
            {
                Content = "Units",
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Grid.SetRow(pidTitleTitleLabel, 0);
            Grid.SetColumn(pidTitleTitleLabel, 0);
            contentGrid.Children.Add(pidTitleTitleLabel);

            Grid.SetRow(pidValueTitleLabel, 0);
            Grid.SetColumn(pidValueTitleLabel, 1);
            contentGrid.Children.Add(pidValueTitleLabel);

            Grid.SetRow(pidUnitTitleLabel, 0);
            Grid.SetColumn(pidUnitTitleLabel, 2);
            contentGrid.Children.Add(pidUnitTitleLabel);

            //Repopulate these parameters.
            foreach (uint pid in pViewInfo.PidDesiredList)
            {
                contentGrid.RowDefinitions.Add(new RowDefinition
                {
                    Tag = pid,
                    Height = new GridLength(1, GridUnitType.Auto)
                });
            }

            // Kept so RepopulateGridView can rebuild the rows below the header.
            pViewInfo.contentGrid = contentGrid;
            
            ScrollViewer sv = new ScrollViewer
            {
                Content = contentGrid
            };



            // Toolbar on top with the grid below it.
            StackPanel outerStack = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Vertical
            };
            outerStack.Children.Add(radioAndStatus);
            outerStack.Children.Add(sv);

            pViewInfo.hostPage.Content = outerStack;

            // Registering under the page handle lets the update and destroy calls find this state;
            // Dictionary.Add throws if the handle is already present.
            ViewInfoMap.Add(pViewInfo.hWndHostPage, pViewInfo);
            hWndPage = pViewInfo.hWndHostPage;

            return StatusCode.Success;
        }

        /// <summary>
        /// Destroys a dashboard with the associated hWnd.
        /// </summary>
        /// <param name="hWndDashboard">Dashboard window handle to destroy.</param>
        public static StatusCode DestroyDataViewInternal(IntPtr hWndDashboard)
        {
            DataViewInfo pViewInfo;
            // An unknown handle returns at once without touching any page.
            if(!ViewInfoMap.TryGetValue(hWndDashboard, out pViewInfo))
            {
                return StatusCode.Error_InvalidDashboard;
            }
            // Removed from the map first, so any later call with this handle gets
            // Error_InvalidDashboard.
            ViewInfoMap.Remove(hWndDashboard);
            // An active log is closed by the log button's own handler, then the subscriptions,
            // the worker and the device connection end with the page.
            if (pViewInfo.Logger != null)
            {
                // With Logger set, OnLogFile takes its stop branch, so no save dialog opens; it
                // stops monitoring and detaches the writer.
                pViewInfo.OnLogFile(null, EventArgs.Empty);
            }
            pViewInfo.ContainerVehicle.ConnectedDataSource.UnsubscribeAndUnmonitorAllItemUpdates();
            pViewInfo.ContainerVehicle.DestroyVehicleDataSource();
            // Disposing the HwndSource removes the page's window; the parent window stays.
            pViewInfo.hostPage.hwndSource.Dispose();

            return StatusCode.Success;
        }



        /// <summary>
        /// Updates the connection state and the shown values of the page with the associated hWnd.
        /// </summary>
        /// <param name="hWndDashboard">Dashboard window handle to update.</param>
        public static StatusCode UpdateDashboardInternal(IntPtr hWndDashboard)
        {
            // Every exception inside is caught and dropped, so a known handle always gets Success,
            // and a failure part-way leaves the remaining rows as they were until the next call.
            try
            {

                DataViewInfo pViewInfo;
                if (!ViewInfoMap.TryGetValue(hWndDashboard, out pViewInfo))
                {
                    return StatusCode.Error_InvalidDashboard;
                }

                //Update connection state, if changed.
                if (pViewInfo.lastStatus != pViewInfo.ContainerVehicle.ConnectedDataSource.Status)
                {
                    // The controls change only when the status changes; e.g. going from
                    // NotConnected to Connecting updates the text, colour and caption once, not on
                    // every call.
                    pViewInfo.lastStatus = pViewInfo.ContainerVehicle.ConnectedDataSource.Status;

                    // A status not listed here leaves the text, colour and caption as they were.
                    switch (pViewInfo.lastStatus)
                    {
                        case VehicleDataSource.ConnectionStatus.NotConnected:
                            pViewInfo.textStatus.Text = "Not Connected";
                            pViewInfo.textStatus.Background = System.Windows.Media.Brushes.IndianRed;
                            pViewInfo.buttonConnect.Content = "Connect";
                            break;

                        case VehicleDataSource.ConnectionStatus.Connected:
                            pViewInfo.textStatus.Text = "Connected";
                            pViewInfo.textStatus.Background = System.Windows.Media.Brushes.LightGreen;
                            pViewInfo.buttonConnect.Content = "Disconnect";
                            break;

                        case VehicleDataSource.ConnectionStatus.Connecting:
                            pViewInfo.textStatus.Text = "Connecting";
                            pViewInfo.textStatus.Background = System.Windows.Media.Brushes.LightYellow;
                            pViewInfo.buttonConnect.Content = "Disconnect";
                            break;
                    }
                }

                if (pViewInfo.Logger != null)
                {
                    // Label text is the file name, a tab, then the writer's m_estimatedSize
                    // formatted by Misc.GetFileSizeAsNiceString.
                    pViewInfo.logStatus.Content = pViewInfo.LoggerFile + "\t" + Misc.GetFileSizeAsNiceString(pViewInfo.Logger.m_estimatedSize);
                }

                //Gather updated data and set visible values.
                lock (pViewInfo.PidValueStorage)
                {
                    // Until the first value arrives, this whole block is skipped, so rows keep "-"
                    // and the "Not Supported" and "Detecting..." texts do not show yet.
                    if (pViewInfo.PidValueStorage.Count > 0)
                    {
                        string displayString = "";
                        foreach (DataValue value in pViewInfo.PidValueStorage.Values)
                        {
                            string PidValue = string.Format("{0} {1}", value.Value?.ToString(), value.Unit.ShortString);
                            displayString += PidValue;
                        }

                        lock (pViewInfo.PidDesiredList)
                        {
                            //Make rows for the PIds that are desired.
                            foreach (uint pid in pViewInfo.PidDesiredList)
                            {
                                // Milliseconds from Time.GetCurrentTimeMillis, read again for each
                                // PID.
                                ulong CurrentTime = Time.GetCurrentTimeMillis();

                                // The first time a PID is seen after a grid rebuild, its update
                                // time is set to now and its last value to null.
                                if (!pViewInfo.PidValueLastUpdateTime.ContainsKey(pid))
                                {
                                    pViewInfo.PidValueLastUpdateTime[pid] = CurrentTime;
                                }
                                if (!pViewInfo.PidValueLastValue.ContainsKey(pid))
                                {
                                    pViewInfo.PidValueLastValue[pid] = null;
                                }

                                // Only PIDs that have a value label are drawn; RepopulateGridView
                                // gives every selected PID one.
                                if (pViewInfo.PidValueLabels.ContainsKey(pid))
                                {
                                    // Support status is read from the vehicle's "obdii" entry of
                                    // ModulePidStatus, for every PID whatever module it was chosen
                                    // under.
                                    switch(pViewInfo.ContainerVehicle.ModulePidStatus["obdii"][pid].Status)
                                    {
                                        case VehiclePidStatus.SupportedStatusEnum.Supported:
                                            // A PID with no value yet keeps its cell until one
                                            // arrives; the other rows are still refreshed.
                                            if (!pViewInfo.PidValueStorage.TryGetValue(pid, out DataValue pidValue))
                                            {
                                                break;
                                            }
                                            //Perform the dropdown operation here.
                                            // The unit shown is the one picked in this row's combo
                                            // box: its SelectedIndex indexes
                                            // PidUnitDropDownOptions, which holds the units in the
                                            // same order as the combo box items.
                                            pViewInfo.PidValueLabels[pidValue.PidKey].Content = pidValue.ToUnit(pViewInfo.PidUnitDropDownOptions[pidValue.PidKey][pViewInfo.PidUnitDropDowns[pidValue.PidKey].SelectedIndex]);
                                            // object.Equals compares boxed values by value and
                                            // accepts null, so the first value after a rebuild
                                            // always counts as a change; e.g. 42.0 arriving again
                                            // keeps the old time, while 43.0 sets it to now.
                                            if (!object.Equals(pViewInfo.PidValueLastValue[pid], pidValue.Value))
                                            {
                                                pViewInfo.PidValueLastUpdateTime[pid] = CurrentTime;
                                                pViewInfo.PidValueLastValue[pid] = pidValue.Value;
                                            }
                                            break;
                                        case VehiclePidStatus.SupportedStatusEnum.NotSupported:
                                            // These statuses overwrite the cell text on every
                                            // pass, replacing any value shown before.
                                            pViewInfo.PidValueLabels[pid].Content = "Not Supported";
                                            break;
                                        case VehiclePidStatus.SupportedStatusEnum.Unchecked:
                                            pViewInfo.PidValueLabels[pid].Content = "Detecting...";
                                            break;
                                        default:
                                            pViewInfo.PidValueLabels[pid].Content = "Error";
                                            break;
                                    }
                                }

                            }
                        }


                    }
                }
            }
            catch (Exception)
            {
            }
            return StatusCode.Success;
        }

        #region GaugeStateManager

        /// <summary>
        /// Gauge creation entry point; only validates the provided dashboard.
        /// </summary>
        /// <param name="hWndDashboard">Dashboard window handle to embed in.</param>
        /// <param name="strGaugeSettings">Serialized base64-encoded JSON string representation of gauge settings.</param>
        /// <param name="pGaugeId">Returned GaugeID.</param>
        public static StatusCode CreateGaugeInternal(IntPtr hWndDashboard, string strGaugeSettings, IntPtr pGaugeId)
        {
            DataViewInfo pViewInfo;
            // Same handle lookup as the other entry points; the state it finds is not used
            // further.
            if(!ViewInfoMap.TryGetValue(hWndDashboard, out pViewInfo))
            {
                return StatusCode.Error_InvalidDashboard;
            }

            // Success means only that the handle names a registered page; strGaugeSettings and
            // pGaugeId are not read or written.
            return StatusCode.Success;
        }


        /// <summary>
        /// Gauge update entry point; only validates the provided dashboard.
        /// </summary>
        /// <param name="hWndDashboard">Dashboard window handle to update the gauge on.</param>
        /// <param name="GaugeId">Gauge ID within the dashboard to update.</param>
        /// <param name="Value">Unnormalized value to set the gauge.</param>
        public static StatusCode UpdateGaugeInternal(IntPtr hWndDashboard, int GaugeId, double Value)
        {
            DataViewInfo pViewInfo;
            // Only the handle is checked; GaugeId and Value are not used.
            if (!ViewInfoMap.TryGetValue(hWndDashboard, out pViewInfo))
            {
                return StatusCode.Error_InvalidDashboard;
            }

            return StatusCode.Success;
        }


        /// <summary>
        /// Gauge destruction entry point; only validates the provided dashboard.
        /// </summary>
        /// <param name="hWndDashboard">Window handle for the associated dashboard.</param>
        /// <param name="GaugeId">Gauge identifier to destroy.</param>
        public static StatusCode DestroyGaugeInternal(IntPtr hWndDashboard, int GaugeId)
        {
            DataViewInfo pViewInfo;
            // Only the handle is checked; GaugeId is not used.
            if (!ViewInfoMap.TryGetValue(hWndDashboard, out pViewInfo))
            {
                return StatusCode.Error_InvalidDashboard;
            }

            return StatusCode.Success;
        }

        #endregion

        /// <summary>
        /// Dialog for selecting the module parameters to poll via a specific vehicle interface.
        /// </summary>
        private class ModuleSelectionDialog : Window
        {
            #region Structures
            /// <summary>
            /// One selection node per module data source, holding its tree item, its parameter
            /// nodes and its child modules, built recursively from the source's Children.
            /// </summary>
            public class ModuleSelectionData
            {
                public TreeViewItem TreeItem;
                public StackPanel DisplayPanel;
                public CheckBox EnabledBox;
                public Label DisplayLabel;

                public string Identifier;
                public string Name;
                public List<ModuleSelectionData> ChildModules = new List<ModuleSelectionData>();
                public List<ParameterSelectionData> Parameters = new List<ParameterSelectionData>();
            }

            /// <summary>
            /// One node per PID key of a module; ButtonAccept reads EnabledBox to decide whether
            /// PidKey is chosen.
            /// </summary>
            public class ParameterSelectionData
            {
                public TreeViewItem TreeItem;
                public StackPanel DisplayPanel;
                public CheckBox EnabledBox;
                public Label DisplayLabel;
                public uint PidKey;
                public string Name;
            }
            #endregion Structures

            #region Members
            Vehicle v;
            bool OffColor;

            /// <summary>
            /// Filled by ButtonAccept in walk order, then read by OnPidsSelected after ShowDialog
            /// returns true.
            /// </summary>
            public List<uint> SelectedKeyList = new List<uint>();

            #endregion




            #region EventCommand

            /// <summary>
            /// Wraps a click handler as an ICommand so the buttons can be wired through their
            /// Command property.
            /// </summary>
            public class EventCommand : System.Windows.Input.ICommand
            {
                public event EventHandler CanExecuteChanged;

                private RoutedEventHandler handler;

                public EventCommand(RoutedEventHandler eventHandler)
                {
                    handler = eventHandler;
                }

                public bool CanExecute(object o)
                {
                    // Always true, so the buttons using this command are always enabled.
                    return true;
                }

                public void Execute(object o)
                {
                    // The command itself is passed as sender with new empty args; the dialog's
                    // handlers use neither.
                    handler(this, new RoutedEventArgs());
                }

            }

            #endregion


            #region Data generators


            public List<ParameterSelectionData> GenerateParameterSelectionData(ModuleDataSource ds)
            {
                // One entry per key from GetPidKeyList(false), in the order it returns them.
                var supportedPidList = ds.GetPidKeyList(false);

                List<ParameterSelectionData> ret = new List<ParameterSelectionData>();
                foreach (uint pid in supportedPidList)
                {
                    ParameterSelectionData temp = new ParameterSelectionData();
                    temp.PidKey = pid;
                    // The PID number prints as uppercase hex with at least two digits; e.g.
                    // PidNumber 12 with unit "km/h" gives "$0C <name> [km/h]".
                    temp.Name = string.Format("${0:X2} {1} [{2}]", ModuleDataSource.MasterPidInfoList[pid].PidNumber, ModuleDataSource.MasterPidInfoList[pid].Name, ModuleDataSource.MasterPidInfoList[pid].Unit.ShortString);

                    temp.TreeItem = new TreeViewItem { HorizontalAlignment = HorizontalAlignment.Stretch };
                    temp.DisplayPanel = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Stretch };

                    // Parameter boxes start unchecked, so nothing is chosen until the user ticks
                    // it or uses Select All.
                    temp.EnabledBox = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
                    temp.DisplayLabel = new Label { VerticalAlignment = VerticalAlignment.Center, Content = temp.Name };

                    temp.DisplayPanel.Children.Add(temp.EnabledBox);
                    temp.DisplayPanel.Children.Add(temp.DisplayLabel);

                    // The check box and label together form the tree item's header.
                    temp.TreeItem.Header = temp.DisplayPanel;

                    ret.Add(temp);
                }

                return ret;
            }


            public ModuleSelectionData GenerateModuleSelectionData(ModuleDataSource ds)
            {
                ModuleSelectionData ret = new ModuleSelectionData();
                ret.Identifier = ds.Identifier;
                // Name is taken from Identifier, so the label shows the module identifier.
                ret.Name = ds.Identifier;

                ret.TreeItem = new TreeViewItem { HorizontalAlignment = HorizontalAlignment.Stretch, IsExpanded = true };
                ret.DisplayPanel = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Stretch };

                // Module boxes start checked, and only the label goes into the header panel; since
                // nothing shown sets them false, ButtonAccept walks every module.
                ret.EnabledBox = new CheckBox { VerticalAlignment = VerticalAlignment.Center, IsChecked = true };
                ret.DisplayLabel = new Label { Content = ret.Name, VerticalAlignment = VerticalAlignment.Center };

                ret.DisplayPanel.Children.Add(ret.DisplayLabel);
                ret.TreeItem.Header = ret.DisplayPanel;

                // Parameters are built first, then each child source is built the same way, depth
                // first.
                ret.Parameters = GenerateParameterSelectionData(ds);
                foreach (ModuleDataSource d in ds.Children)
                {
                    ret.ChildModules.Add(GenerateModuleSelectionData(d));
                }
                return ret;
            }

            /// <summary>
            /// Top-level modules, one per direct child of the vehicle's data source, filled in the
            /// constructor.
            /// </summary>
            List<ModuleSelectionData> treeData = new List<ModuleSelectionData>();

            #endregion



            #region Event callbacks
            /// <summary>
            /// Rebuilds SelectedKeyList from scratch on each accept.
            /// </summary>
            public void ButtonAccept(object sender, object e)
            {
                SelectedKeyList.Clear();
                // Working copy, so inserting child modules during the walk leaves treeData
                // unchanged.
                List<ModuleSelectionData> modules = new List<ModuleSelectionData>(treeData);
                // modules.Count is read again on every pass, so inserted children are visited;
                // e.g. treeData [A, C] where A has child B becomes [A, B, C] and is walked in that
                // order.
                for (int i = 0; i < modules.Count; i++)
                {
                    ModuleSelectionData m = modules[i];
                    // IsChecked is a nullable bool, so only an explicit true counts.
                    if (m.EnabledBox.IsChecked == true)
                    {
                        // Child modules are walked right after their parent.
                        modules.InsertRange(i + 1, m.ChildModules);
                        foreach (ParameterSelectionData p in m.Parameters)
                        {
                            if (p.EnabledBox.IsChecked == true)
                            {
                                // A PID ticked under two modules is added once for each.
                                SelectedKeyList.Add(p.PidKey);
                            }
                        }
                    }
                }
                // Setting DialogResult makes ShowDialog return true to OnPidsSelected.
                DialogResult = true;
                Close();
            }

            public void ButtonCancel(object sender, object e)
            {
                // False makes OnPidsSelected leave everything unchanged.
                DialogResult = false;
                Close();
            }

            public void ButtonSelectAll(object sender, object e)
            {
                // Only top-level modules and their own parameters are set; parameters of child
                // modules keep their state.
                foreach (ModuleSelectionData module in treeData)
                {
                    module.EnabledBox.IsChecked = true;
                    foreach (ParameterSelectionData parameter in module.Parameters)
                    {
                        parameter.EnabledBox.IsChecked = true;
                    }
                }
            }

            /// <summary>
            /// Same scope as Select All, and module boxes are left as they are.
            /// </summary>
            public void ButtonDeselectAll(object sender, object e)
            {
                foreach (ModuleSelectionData module in treeData)
                {
                    foreach (ParameterSelectionData parameter in module.Parameters)
                    {
                        parameter.EnabledBox.IsChecked = false;
                    }
                }
            }

            #endregion


            #region Constructor

            //Takes vehicle to obtain a data source from!
            public ModuleSelectionDialog(Vehicle v)
            {
                treeData.Clear();

                // The vehicle must already have a connected data source; one top-level entry is
                // made for each of its direct children.
                foreach (ModuleDataSource D in v.ConnectedDataSource.Children)
                {
                    treeData.Add(GenerateModuleSelectionData(D));
                }

                //Generate the tree view data here.

                var treeView = new TreeView { Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch };
                foreach (ModuleSelectionData module in treeData)
                {
                    // Each top-level module and, through recursion, all its descendants are added
                    // to the tree.
                    Add2SubStack(treeView, module);
                }

                //This is the heading at the top.
                StackPanel headerPanel = new StackPanel
                {
                    Orientation = System.Windows.Controls.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Top,
                    Children =
                    {
                        new Label { Content = "Please select which modules and parameters you would like to log: ", Margin = new Thickness(4) },
                    },
                };

                //This is the select all / deselect all on the bottom left.
                StackPanel selectionButtons = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    Children =
                    {
                        new Button
                        {
                            Content = "Select All",
                            Command = new EventCommand(ButtonSelectAll),
                            Padding = new Thickness(4),
                            Margin = new Thickness(4)
                        },
                        new Button
                        {
                            Content = "Deselect All",
                            Command = new EventCommand(ButtonDeselectAll),
                            Padding = new Thickness(4),
                            Margin = new Thickness(4)
                        }
                    }
                };

                //This is the accept / cancel on the bottom right.
                StackPanel dialogButtons = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    Children =
                    {
                        new Button
                        {
                            Content = "Accept",
                            Command = new EventCommand(ButtonAccept),
                            Padding = new Thickness(4),
                            Margin = new Thickness(4)
                        },
                        new Button
                        {
                            Content = "Cancel",
                            Command = new EventCommand(ButtonCancel),
                            Padding = new Thickness(4),
                            Margin = new Thickness(4)
                        }
                    }
                };

                Grid buttonGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Star)
                        }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        },
                        new ColumnDefinition
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        }
                    }
                };
                Grid.SetRow(selectionButtons, 0);
                Grid.SetColumn(selectionButtons, 0);
                buttonGrid.Children.Add(selectionButtons);

                Grid.SetRow(dialogButtons, 0);
                Grid.SetColumn(dialogButtons, 1);
                buttonGrid.Children.Add(dialogButtons);

                // Header row sized to content, tree taking the remaining height, button row sized
                // to content.
                Grid outerGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Auto)
                        },
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Star)
                        },
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Auto)
                        }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        }
                    }
                };
                Grid.SetRow(headerPanel, 0);
                Grid.SetColumn(headerPanel, 0);
                outerGrid.Children.Add(headerPanel);

                //This is the tree in the middle.
                Grid.SetRow(treeView, 1);
                Grid.SetColumn(treeView, 0);
                outerGrid.Children.Add(treeView);

                Grid.SetRow(buttonGrid, 2);
                Grid.SetColumn(buttonGrid, 0);
                outerGrid.Children.Add(buttonGrid);

                base.Margin = new System.Windows.Thickness(4);
                base.Content = outerGrid;
                base.HorizontalAlignment = HorizontalAlignment.Stretch;
                base.VerticalAlignment = VerticalAlignment.Stretch;
                base.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                base.VerticalContentAlignment = VerticalAlignment.Stretch;
                // The window sizes itself to its content in both directions.
                base.SizeToContent = SizeToContent.WidthAndHeight;
                base.Title = "Choose Data Items";
            }
           
            #endregion


            #region Recursort thingy for treeview??

            /// <summary>
            /// Each module's tree item goes to the TreeView's top level, then its child modules
            /// recursively at that same level, then its parameters as items under the module; e.g.
            /// module A with child B and parameter p gives top-level A then B, with p under A.
            /// </summary>
            internal static void Add2SubStack(TreeView t, ModuleSelectionData mod)
            {
                t.Items.Add(mod.TreeItem);

                foreach(ModuleSelectionData mod2 in mod.ChildModules)
                {
                    Add2SubStack(t, mod2);
                }
                foreach(ParameterSelectionData pd in mod.Parameters)
                {
                    mod.TreeItem.Items.Add(pd.TreeItem);
                }
            }
            #endregion

        }
    }
}
