/*
 * Lets the user edit the graphical objects of one custom display page on a rendered preview, and
 * can mirror each change to a connected device. Mouse actions on screenPicture, clicks in the
 * objects grid, keys and toolbar buttons all change the shared objects list, which is the same
 * list instance as page.Settings. After each change, RefreshScreen renders the page again and
 * replaces objectBounds, the rectangles that later hit tests match by index against objects.
 * SendToDevice then writes only the changed 16-byte blocks of the page bytes to the device
 * scratchpad. Most operations act on the first object whose SELECTED flag is set, and the
 * selection paths keep at most one flag set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Valralio.Shared;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.MediaItems;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using System.IO;
using System.Diagnostics;

namespace Valralio.SDM_V2.Display_Pages {
    public partial class CustomPageLayoutEditor : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Parent configuration of the page; supplies the device screen size, the object limit, the
        /// scratchpad address and the realtime and media flags.
        /// </summary>
        private Valralio_Config_V2 config;
        /// <summary>
        /// Set by a left MouseDown that hits an object with neither Ctrl nor Alt held, and cleared
        /// by the left MouseUp; MouseMove moves objects only while it is set.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// Records that at least one offset was applied during the current drag, so MouseUp can
        /// mark the page changed and send it even when the release itself adds no offset.
        /// </summary>
        private bool dragMoved;
        private Display_Page_V2 page;
        private DevExpress.Utils.SharedImageCollection iconImageCollection;
        /// <summary>
        /// Last pointer position used to compute drag offsets, normally in image pixel coordinates
        /// from ScreenToImage.
        /// </summary>
        private int lastX;
        private int lastY;
        /// <summary>
        /// True only while MouseDown focuses the grid row of the hit object; ObjectsView_Click
        /// skips its own selection logic while it is set.
        /// </summary>
        private bool selectingFromScreen;
        private int customPageIndex;
        private int pageIndex;
        /// <summary>
        /// Rectangles filled by the renderer on each RefreshScreen; index i is taken to be
        /// objects[i], and hit tests scan from the last entry so later entries win overlaps.
        /// </summary>
        private List<Rectangle> objectBounds=new List<Rectangle>();
        /// <summary>
        /// Throttles drag updates: MouseMove ignores events arriving less than 40 ms after the last
        /// processed one.
        /// </summary>
        private Stopwatch moveTimer=new Stopwatch();
        private int gridStepX=10;
        private int gridStepY=10;
        /// <summary>
        /// Set only in Load after a successful probe; once false, SendToDevice returns at once for
        /// the rest of this editor's life.
        /// </summary>
        private bool deviceFound;
        /// <summary>
        /// Whether the last device probe or block write succeeded; when false, SendToDevice probes
        /// the device again before writing.
        /// </summary>
        private bool realtimeActive;
        private int realtimeFailures;
        /// <summary>
        /// Stays -1 until Load reads the pages data base address from config.
        /// </summary>
        private int pagesBaseAddress=-1;
        /// <summary>
        /// Same list instance as page.Settings, so every add, delete or reorder here changes the
        /// page directly.
        /// </summary>
        private List<object> objects;
        /// <summary>
        /// Set when Load binds the grid; AddNewObject and DuplicateObject also bind the grid when
        /// it was not bound yet.
        /// </summary>
        private bool gridInitialised;
        /// <summary>
        /// True while RefreshScreen runs; mouse and key handlers return early so they never act on
        /// a half-updated image or bounds list.
        /// </summary>
        private bool refreshing;
        /// <summary>
        /// Page bytes from the last send, compared block by block; starting empty makes the first
        /// send write every block.
        /// </summary>
        private byte[] lastSentBytes;
        /// <summary>
        /// Host form, which may be null; without it there is no Escape or F1 handling and OnEscape
        /// does nothing.
        /// </summary>
        private System.Windows.Forms.Form hostForm;

        /// <summary>
        /// Stores the page and indices, takes objects from page.Settings, configures the host form
        /// and swaps three button captions for icons when an icon collection is given.
        /// </summary>
        public CustomPageLayoutEditor(System.Windows.Forms.Form _parent_form, DevExpress.Utils.SharedImageCollection _iconimagecollection, Display_Page_V2 cpage, int _custompageindex, int _pageidx) {
            InitializeComponent();
            
            config=cpage.parent_config;
            page=cpage;
            customPageIndex=_custompageindex;
            pageIndex=_pageidx;
            objects=page.Settings;
            lastSentBytes=new byte[0];
            hostForm=_parent_form;
            iconImageCollection=_iconimagecollection;
            if (hostForm!=null) {
                hostForm.StartPosition=FormStartPosition.CenterParent;
                hostForm.FormBorderStyle=FormBorderStyle.Sizable;
                hostForm.MinimizeBox=false;
                hostForm.ShowIcon=false;
                hostForm.ShowInTaskbar=false;
                // KeyPreview lets the form see Escape and F1 before the focused child control
                // handles them.
                hostForm.KeyPreview=true;
                hostForm.KeyDown+=new KeyEventHandler(HostForm_KeyDown);
                hostForm.FormClosing+=new FormClosingEventHandler(HostForm_FormClosing);
            }
            // Without an icon collection the three buttons keep their designer captions.
            if (iconImageCollection!=null) {
                loadButton.ImageOptions.Image=Valralio.Shared.IconHelper.Get_Icon_By_Name(iconImageCollection, "download_16x16.png");
                loadButton.Text="";
                saveButton.ImageOptions.Image=Valralio.Shared.IconHelper.Get_Icon_By_Name(iconImageCollection, "show_properties_16x16.png");
                saveButton.Text="";
                expertButton.ImageOptions.Image=Valralio.Shared.IconHelper.Get_Icon_By_Name(iconImageCollection, "seo_16x16.png");
                expertButton.Text="";
            }
            propertyEditor.start_with_all_properties_hidden=false;
        }

        /// <summary>
        /// Builds the key guide text and shows it in an info box; called from F1 and the help
        /// button.
        /// </summary>
        void ShowHelp() {
            string tmsg="Layout Editor:\r\n";
            tmsg+="\r\n";
            tmsg+="<control>M/W/L/T/R/B : Align Horz/Vert Selected\r\n";
            tmsg+="<control> <SHFT> Left Mouse Drag: Copy";
            tmsg+="\r\n";
            tmsg+="\r\n";
            tmsg+="\r\n";
            tmsg+="\r\n";
            tmsg+="F1: This Guide";
            tmsg+="\r\n";
            tmsg+="<ctrl> Direction: Move By 4 Pixels\r\n";
            tmsg+="<ESC> To Close";
            MBox.InfoMessage("Help Guide",tmsg);
            return;
        }
        /// <summary>
        /// Clears every selection flag so none carry over, then stores a new list copy in
        /// page.Settings; after this, page.Settings and objects are separate lists holding the same
        /// objects.
        /// </summary>
        void HostForm_FormClosing(object sender, FormClosingEventArgs e) {
            for (int i = 0; i < objects.Count; i++) {
                ((BASE_Graph_Obj)objects[i]).SELECTED=false;
            }
            page.Settings=objects.ToList();
        }
        /// <summary>
        /// Escape is handled first and returns, so it never reaches the F1 check.
        /// </summary>
        void HostForm_KeyDown(object sender, KeyEventArgs e) {
            Keys tkey=e.KeyCode;
            if (tkey==Keys.Escape) {
                OnEscape(e);
                return;
            }
            if (e.KeyCode==Keys.F1) {
                ShowHelp();
            }
        }
        /// <summary>
        /// A first Escape inside the property editor only moves focus back to the preview and marks
        /// the key handled; the next Escape closes the host form.
        /// </summary>
        public void OnEscape(KeyEventArgs e) {
            Form tform=hostForm;
            if (tform!=null) {
                if (propertyEditor.Is_Focused()) {
                    screenPicture.Focus();
                    e.Handled=true;
                    return;
                }
                hostForm.Close();
            }
        }
        /// <summary>
        /// Sizes the preview to the device screen, binds the grid if there are objects, configures
        /// the grid view and, when realtime layout edit is on, probes the device and sends the page
        /// once.
        /// </summary>
        private void CustomPageLayoutEditor_Load(object sender, EventArgs e) {
            // The preview is the device screen size plus 4 pixels in each direction, and is also
            // used as the minimum so the layout cannot shrink it below native size.
            screenPicture.Size=new Size(config.DEV_screen_size.Width+4, config.DEV_screen_size.Height+4);
            screenPicture.MinimumSize=new Size(config.DEV_screen_size.Width+4, config.DEV_screen_size.Height+4);
            screenPicture.AutoSizeInLayoutControl=false;
            screenPictureItem.MinSize=screenPicture.MinimumSize;
            pagesBaseAddress=(int)config.Get_Pages_Data_Base_Address();
            // Renders before binding the grid so objectBounds is filled before any mouse hit test.
            RefreshScreen();
            // With no objects the grid stays unbound until AddNewObject or DuplicateObject binds
            // it.
            if (objects.Count>0) {
                InitialiseGrid();
                gridInitialised=true;
            }
            objectsView.OptionsBehavior.Editable=false;
            objectsView.OptionsView.ShowIndicator=false;
            objectsView.OptionsView.ShowGroupPanel=false;
            objectsView.OptionsSelection.MultiSelect=false;
            objectsView.OptionsSelection.MultiSelectMode=DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            objectsView.BestFitColumns();
            RefreshAuxiliary();
            moveTimer.Start();
            if (config.DEV_realtime_layout_edit) {
                // Find_Device returning 0 is treated as device found; only this path sets
                // deviceFound true.
                if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Find_Device(null, true, false)==0) {
                    ShowRealtimeEnabled();
                    deviceFound=true;
                    // lastSentBytes is still empty here, so this first send writes every block.
                    SendToDevice();
                } else {
                    ShowRealtimeDisabled();
                    deviceFound=false;
                }
            }
            // Media memory absent hides the media button.
            if (!config.DEV_has_media_memory) {
                mediaButtonItem.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// All columns are hidden except Selected. The grid is bound to objects, which is the same
        /// list as page.Settings until the page is closed.
        /// </summary>
        private void InitialiseGrid() {
            objectsGrid.DataSource=objects;
            objectsGrid.ForceInitialize();
            objectsView.PopulateColumns();
            // PopulateColumns creates a column for each property of the bound object type; all are
            // hidden first so that only Selected is shown afterwards.
            for (int tb=0; tb<objectsView.Columns.Count; tb++) {
                objectsView.Columns[tb].Visible=false;
            }
            objectsView.Columns["Selected"].Visible=true;
            objectsView.Columns["Type_Name"].Visible=false;
            objectsView.Columns["Item_Data_Raw"].Visible=false;
            objectsView.Columns["Selected"].OptionsFilter.AllowFilter=false;
            objectsView.Columns["Selected"].OptionsColumn.AllowSort=DevExpress.Utils.DefaultBoolean.False;
            objectsView.Columns["Type_Name"].OptionsFilter.AllowFilter=false;
            objectsView.Columns["Item_Data_Raw"].OptionsFilter.AllowFilter=false;
            objectsView.Columns["Selected"].VisibleIndex=0;
            objectsView.Columns["Selected"].AppearanceHeader.FontStyleDelta=FontStyle.Bold;
            objectsView.Columns["Selected"].AppearanceHeader.FontSizeDelta=1;
            objectsView.Columns["Selected"].Caption="Selected Items";
        }
        /// <summary>
        /// Sets realtimeActive together with the green label; ShowRealtimeDisabled only changes the
        /// label, and its callers reset the flags themselves.
        /// </summary>
        private void ShowRealtimeEnabled() {
            realtimeActive=true;
            statusLabel.Appearance.BackColor=Color.FromArgb(64, Color.Green);
            statusLabel.Text="REALTIME EDITING ENABLED";
        }
        private void ShowRealtimeDisabled() {
            statusLabel.Text="REALTIME EDIT IS DISABLED";
            statusLabel.Appearance.BackColor=Color.FromArgb(64, Color.Red);
        }
        private void RefreshAuxiliary() {
            
        }
        #region "Buttons"
        private void GalleryButton_Click(object sender, EventArgs e) {
            ShowLayoutGallery();
        }
        private void LoadButton_Click(object sender, EventArgs e) {
            LoadLayoutFromResources();
        }
        private void SaveButton_Click(object sender, EventArgs e) {
            SaveLayout();
        }
        /// <summary>
        /// Shows a three-way warning; the Yes and No results fall through without any action in
        /// this method.
        /// </summary>
        private void ExpertButton_Click(object sender, EventArgs e) {
            DialogResult result=MBox.WarningQuestion("Goto Advanced Editing?","The Editing Module Is Intended For Use By Experts Only.\r\n\r\nDo You Wish To Continue?\r\n\r\nYes=Goto Advanced Editing\r\nNo=Remain In Default Editor\r\nCancel=Clear Current Layout And Remain In Default Editor", 1);
            // Cancel clears every object and marks the page changed only if it had objects; Yes and
            // No do nothing here.
            if (result==DialogResult.Cancel) {
                if (page!=null) {
                    if (objects.Count>0) {
                        page.CHANGED=true;
                    }
                }
                // Clear empties the list that page.Settings refers to, so the page itself loses
                // all its objects.
                objects.Clear();
                RefreshScreen();
            }
        }
        private void DeleteButton_Click(object sender, EventArgs e) {
            DeleteObject(-1);
        }
        private void AddButton_Click(object sender, EventArgs e) {
            AddNewObject();
        }
        /// <summary>
        /// Opens the media gallery, then renders and sends the page once Show_User_Media_Gallery
        /// returns.
        /// </summary>
        private void MediaButton_Click(object sender, EventArgs e) {
            MediaLibrary tmedialibrary=config.media_lib;
            tmedialibrary.Show_User_Media_Gallery();
            RefreshScreen();
            SendToDevice();
        }
        /// <summary>
        /// Opens the custom strings editor, then renders and sends the page once it returns.
        /// </summary>
        private void StringsButton_Click(object sender, EventArgs e) {
            Valralio_Config_V2 tconfig=config;
            tconfig.Show_Custom_Strings();
            RefreshScreen();
            SendToDevice();
        }
        private void DuplicateButton_Click(object sender, EventArgs e) {
            DuplicateObject(-1);
        }
        private void HelpButton_Click(object sender, EventArgs e) {
            ShowHelp();
        }
        #endregion
        #region "Screen Mouse Actions"
        /// <summary>
        /// Applies drag offsets to the first selected object at most once per 40 ms while the left
        /// button is held after a MouseDown that hit an object.
        /// </summary>
        private void ScreenPicture_MouseMove(object sender, MouseEventArgs e) {
            if (refreshing) {
                return;
            }
            // Only a drag that MouseDown started on an object moves it.
            if (e.Button==System.Windows.Forms.MouseButtons.Left&&dragging) {
                // Skipped events leave lastX and lastY untouched, so no movement is lost: with
                // events at 10, 25 and 45 ms after the last move, the first two return here and
                // the third applies the whole offset since the last processed point.
                long elapsed=moveTimer.ElapsedMilliseconds;
                if (elapsed<40) {
                    return;
                }
                MouseEventArgs mea=e;
                ScreenToImage(out int screenX, out int screenY, mea);
                int changeX=screenX-lastX;
                int changeY=screenY-lastY;
                lastX=screenX;
                lastY=screenY;
                int selectedobjectindex=-1;
                for (int i = 0; i < objects.Count; i++) {
                    if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                        selectedobjectindex=i;
                        break;
                    }
                }
                // A zero offset is not applied and does not set dragMoved, though the timer still
                // restarts below.
                if (selectedobjectindex!=-1&& (changeX!=0||changeY!=0)) {
                    ((BASE_Graph_Obj)objects[selectedobjectindex]).Apply_Location_Offset(changeX,changeY);
                    dragMoved=true;
                    RefreshScreen();
                    Console.WriteLine("Move Object");
                }
                moveTimer.Restart();
            }
        }
        /// <summary>
        /// Selects the topmost object under the left click, chooses which end of it is grabbed,
        /// binds it to the property editor and starts a drag.
        /// </summary>
        private void ScreenPicture_MouseDown(object sender, MouseEventArgs e) {
            if (refreshing) {
                return;
            }
            if (e.Button==System.Windows.Forms.MouseButtons.Left) {
                MouseEventArgs mea=e;
                ScreenToImage(out int screenX, out int tmpY, mea);
                lastX=screenX;
                int y=tmpY;
                lastY=y;
                moveTimer.Restart();
                int hitobjectindex=-1;
                Point mousepoint=new Point(lastX, lastY);
                // Scans from the last rectangle so that where objects overlap, the later one is
                // picked.
                for (int i = objectBounds.Count-1; i >= 0; i--) {
                    if (objectBounds[i].Contains(mousepoint)) {
                        hitobjectindex=i;
                        break;
                    }
                }
                if (hitobjectindex>=0&& hitobjectindex<objects.Count) {
                    // With Ctrl or Alt held, nothing is selected and no drag starts, but the
                    // screen is still rendered again below.
                    if (!ModifierKeys.HasFlag(Keys.Control)&&!ModifierKeys.HasFlag(Keys.Alt)) {
                        selectingFromScreen=true;
                        ((BASE_Graph_Obj)objects[hitobjectindex]).SELECTED=true;
                        // Compares squared distances from the click to the top-left and
                        // bottom-right corners; with bounds at (100,100) size 50x20 and a click at
                        // (140,115), start is 1600+225=1825 and end is 100+25=125, so SELECT_END
                        // is called.
                        double hitdistancestart=Math.Pow((objectBounds[hitobjectindex].Location.X-mousepoint.X), 2)+Math.Pow((objectBounds[hitobjectindex].Location.Y-mousepoint.Y), 2);
                        double hitdistanceend=Math.Pow((objectBounds[hitobjectindex].Location.X+objectBounds[hitobjectindex].Width-mousepoint.X), 2)+Math.Pow((objectBounds[hitobjectindex].Location.Y+objectBounds[hitobjectindex].Height-mousepoint.Y), 2);
                        if (hitdistanceend<hitdistancestart) {
                            ((BASE_Graph_Obj)objects[hitobjectindex]).SELECT_END();
                        } else {
                            ((BASE_Graph_Obj)objects[hitobjectindex]).SELECT_START();
                        }
                        // The grid focus follows the hit object while selectingFromScreen is true.
                        objectsView.FocusedRowHandle=hitobjectindex;
                        selectingFromScreen=false;
                        dragging=true;
                        // Leaves the hit object as the only selected one, so later operations that
                        // pick the first selected object act on it.
                        for (int i = 0; i < objects.Count; i++) {
                            if (i!=hitobjectindex) {
                                ((BASE_Graph_Obj)objects[i]).SELECTED=false;
                            }
                        }
                        // Property edits call OnPropertyChanged, which renders and sends the page
                        // after each change.
                        System.Action<string> ta=OnPropertyChanged;
                        ((BASE_Graph_Obj)objects[hitobjectindex]).Edit_Object_Properties(ta, propertyEditor);
                    }
                }
                // Runs even when the click hit nothing, so the preview always matches the current
                // selection.
                RefreshScreen();
                Console.WriteLine("Select Item");
            }
        }
        /// <summary>
        /// Left release finishes a drag; right release opens the object menu for the topmost object
        /// under the pointer.
        /// </summary>
        private void ScreenPicture_MouseUp(object sender, MouseEventArgs e) {
            switch (e.Button) {
                case MouseButtons.Left:
                // The final offset since the last throttled move is applied on release, and only
                // then is the page marked changed and sent to the device, if the drag moved it.
                if (dragging) {
                    MouseEventArgs mea=e;
                    ScreenToImage(out int screenX, out int screenY, mea);
                    int changeX=screenX-lastX;
                    int changeY=screenY-lastY;
                    lastX=screenX;
                    lastY=screenY;
                    int selectedobjectindex=-1;
                    for (int i = 0; i < objects.Count; i++) {
                        if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                            selectedobjectindex=i;
                            break;
                        }
                    }
                    if (selectedobjectindex!=-1) {
                        if (changeX!=0||changeY!=0) {
                            ((BASE_Graph_Obj)objects[selectedobjectindex]).Apply_Location_Offset(changeX,changeY);
                            dragMoved=true;
                            RefreshScreen();
                            Console.WriteLine("Move Object Done");
                        }
                        if (dragMoved) {
                            if (page!=null) {
                                page.CHANGED=true;
                            }
                            SendToDevice();
                        }
                    }
                    // These raw control coordinates are overwritten by the next MouseDown before
                    // any drag uses them.
                    lastX=e.X;
                    lastY=e.Y;
                    dragging=false;
                    dragMoved=false;
                }
                break;
                case MouseButtons.Right:
                MouseEventArgs mea2=e;
                ScreenToImage(out int trueX, out int trueY, mea2);
                lastX=trueX;
                lastY=trueY;
                int hitobjectindex=-1;
                // The same last-to-first hit test as MouseDown, so the menu targets the object
                // that a left click would select.
                for (int i = objectBounds.Count-1; i >= 0; i--) {
                    Point mousepoint=new Point(lastX, lastY);
                    if (objectBounds[i].Contains(mousepoint)) {
                        hitobjectindex=i;
                        break;
                    }
                }
                if (hitobjectindex<0) {
                    break;
                }
                if (hitobjectindex>=objects.Count) {
                    break;
                }
                ShowObjectMenu(hitobjectindex);
                break;
            }
            // Returns focus to the host form so that its key handlers receive the next keys.
            ParentForm.Focus();
        }

        /// <summary>
        /// Deselects the topmost object under the pointer and opens its property editing without
        /// the docked propertyEditor, then renders and sends the page.
        /// </summary>
        private void ScreenPicture_MouseDoubleClick(object sender, MouseEventArgs e) {
            MouseEventArgs mea=e;
            ScreenToImage(out int screenX, out int screenY, mea);
            lastX=screenX;
            lastY=screenY;
            // The three mouse handlers are detached while the object is edited and attached again
            // afterwards; every removal here is paired with one addition, so no handler ends up
            // attached twice.
            screenPicture.MouseDown-=new MouseEventHandler(ScreenPicture_MouseDown);
            screenPicture.MouseMove-=new MouseEventHandler(ScreenPicture_MouseMove);
            screenPicture.MouseUp-=new MouseEventHandler(ScreenPicture_MouseUp);
            int hitobjectindex=-1;
            Point mousepoint;
            for (int i = objectBounds.Count-1; i >= 0; i--) {
                mousepoint=new Point(lastX, lastY);
                if (objectBounds[i].Contains(mousepoint)) {
                    hitobjectindex=i;
                    break;
                }
            }
            if (hitobjectindex>=0&& hitobjectindex<objects.Count) {
                ((BASE_Graph_Obj)objects[hitobjectindex]).SELECTED=false;
                System.Action<string> ta=OnPropertyChanged;
                ((BASE_Graph_Obj)objects[hitobjectindex]).Edit_Object_Properties(ta, null);
                RefreshScreen();
                SendToDevice();
            }
            screenPicture.MouseDown+=new MouseEventHandler(ScreenPicture_MouseDown);
            screenPicture.MouseMove+=new MouseEventHandler(ScreenPicture_MouseMove);
            screenPicture.MouseUp+=new MouseEventHandler(ScreenPicture_MouseUp);
        }
        #endregion
        #region "GRID CONTROL ACTIONS"
        /// <summary>
        /// Paints the row of each selected object in the page's settings with a blue background and
        /// white text; row handles are taken to equal list indices.
        /// </summary>
        private void ObjectsView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            for (int i = 0; i < page.Settings.Count; i++) {
                if (((BASE_Graph_Obj)page.Settings[i]).SELECTED) {
                    if (e.RowHandle==i) {
                        e.Appearance.BackColor=Color.DodgerBlue;
                        e.Appearance.BackColor2=Color.DodgerBlue;
                        e.Appearance.ForeColor=Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// Same editing path as a double click on the preview, but the target is the grid row under
        /// the pointer.
        /// </summary>
        private void ObjectsView_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs tdata=e as DevExpress.Utils.DXMouseEventArgs;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo=((DevExpress.XtraGrid.Views.Grid.GridView)sender).CalcHitInfo(tdata.Location);
            lastX=tdata.X;
            lastY=tdata.Y;
            if (hitinfo.InRow||hitinfo.InRowCell) {
                if (hitinfo.RowHandle>=0&& hitinfo.RowHandle<objects.Count) {
                    screenPicture.MouseDown-=new MouseEventHandler(ScreenPicture_MouseDown);
                    screenPicture.MouseMove-=new MouseEventHandler(ScreenPicture_MouseMove);
                    screenPicture.MouseUp-=new MouseEventHandler(ScreenPicture_MouseUp);
                    ((BASE_Graph_Obj)objects[hitinfo.RowHandle]).SELECTED=false;
                    System.Action<string> ta=OnPropertyChanged;
                    ((BASE_Graph_Obj)objects[hitinfo.RowHandle]).Edit_Object_Properties(ta, null);
                    RefreshScreen();
                    SendToDevice();
                    screenPicture.MouseDown+=new MouseEventHandler(ScreenPicture_MouseDown);
                    screenPicture.MouseMove+=new MouseEventHandler(ScreenPicture_MouseMove);
                    screenPicture.MouseUp+=new MouseEventHandler(ScreenPicture_MouseUp);
                }
            }
        }
        /// <summary>
        /// A left click selects the focused row's object as the only selection and binds it to the
        /// docked editor; a right click on a row opens the object menu for that row.
        /// </summary>
        private void ObjectsView_Click(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs tdata=e as DevExpress.Utils.DXMouseEventArgs;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo=((DevExpress.XtraGrid.Views.Grid.GridView)sender).CalcHitInfo(tdata.Location);
            switch (tdata.Button) {
                case MouseButtons.Left:
                if (hitinfo.InRow||hitinfo.InRowCell) {
                    if (!selectingFromScreen) {
                        // Uses the focused row handle rather than the hit row, after checking that
                        // it is within the list.
                        if (objectsView.FocusedRowHandle>=0&& objectsView.FocusedRowHandle<objects.Count) {
                            ((BASE_Graph_Obj)objects[objectsView.FocusedRowHandle]).SELECTED=true;
                            for (int i = 0; i < objects.Count; i++) {
                                if (i!=objectsView.FocusedRowHandle) {
                                    ((BASE_Graph_Obj)objects[i]).SELECTED=false;
                                }
                            }
                            System.Action<string> ta=OnPropertyChanged;
                            BASE_Graph_Obj tobj=((BASE_Graph_Obj)objects[objectsView.FocusedRowHandle]);
                            tobj.Edit_Object_Properties(ta, propertyEditor);
                            RefreshScreen();
                            Console.WriteLine("Select Item");
                        }
                    }
                }
                break;
                case MouseButtons.Right:
                if (hitinfo.InRow==false&&hitinfo.InRowCell==false) {
                    break;
                }
                if (hitinfo.RowHandle<0) {
                    break;
                }
                if (hitinfo.RowHandle>=objects.Count) {
                    break;
                }
                ShowObjectMenu(hitinfo.RowHandle);
                break;
            }
        }

        #endregion
        /// <summary>
        /// Callback given to Edit_Object_Properties; the string argument is not read, and each
        /// property change renders the page and sends it.
        /// </summary>
        private void OnPropertyChanged(string value) {
            RefreshScreen();
            Console.WriteLine("Refresh Property Change");
            SendToDevice();
        }
        /// <summary>
        /// Keys act only when the page has objects; arrow steps are scaled by the first object's
        /// location multipliers, for example with multx 2 Ctrl+Right moves 8 units and Right moves
        /// 2.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData) {
            if (refreshing) {
                return base.ProcessCmdKey(ref m, keyData);
            }
            int numobjects=objects.Count;
            if (numobjects>0) {
                int multx=((BASE_Graph_Obj)objects[0]).locx_multiplier;
                int multy=((BASE_Graph_Obj)objects[0]).locy_multiplier;
                // Ctrl combinations are tested with bit masks before the plain arrows, which need
                // an exact match.
                if ((keyData&Keys.Right)==Keys.Right&&(keyData&Keys.Control)==Keys.Control) {
                    // Returning true consumes the arrow key, so focus does not move to another
                    // control.
                    MoveSelected(4*multx, 0);
                    return true;
                } else if ((keyData&Keys.Left)==Keys.Left&&(keyData&Keys.Control)==Keys.Control) {
                    MoveSelected(-4*multx, 0);
                    return true;
                } else if ((keyData&Keys.Up)==Keys.Up&&(keyData&Keys.Control)==Keys.Control) {
                    MoveSelected(0, -4*multy);
                    return true;
                } else if ((keyData&Keys.Down)==Keys.Down&&(keyData&Keys.Control)==Keys.Control) {
                    MoveSelected(0, 4*multy);
                    return true;
                } else if (keyData==Keys.Up) {
                    MoveSelected(0, -1*multy);
                    return true;
                } else if (keyData==Keys.Down) {
                    MoveSelected(0, 1*multy);
                    return true;
                } else if (keyData==Keys.Left) {
                    MoveSelected(-1*multx, 0);
                    return true;
                } else if (keyData==Keys.Right) {
                    MoveSelected(1*multx, 0);
                    return true;
                } else if (keyData==Keys.Delete) {
                    // Delete, Add and the keys below act first and then still pass the key on to
                    // the base class.
                    DeleteObject(-1);
                    return base.ProcessCmdKey(ref m, keyData);
                } else if (keyData==Keys.Add) {
                    AddNewObject();
                    return base.ProcessCmdKey(ref m, keyData);
                } else if (keyData==Keys.PageUp) {
                    for (int i = 0; i < objects.Count; i++) {
                        if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                            ((BASE_Graph_Obj)objects[i]).Increase_Size();
                            RefreshScreen();
                            SendToDevice();
                            return base.ProcessCmdKey(ref m, keyData);
                        }
                    }
                    return base.ProcessCmdKey(ref m, keyData);
                } else if (keyData==Keys.PageDown) {
                    for (int i = 0; i < objects.Count; i++) {
                        if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                            ((BASE_Graph_Obj)objects[i]).Decrease_Size();
                            RefreshScreen();
                            SendToDevice();
                            return base.ProcessCmdKey(ref m, keyData);
                        }
                    }
                    return base.ProcessCmdKey(ref m, keyData);
                } else if (keyData==Keys.Enter) {
                    for (int i = 0; i < objects.Count; i++) {
                        if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                            System.Action<string> ta=OnPropertyChanged;
                            ((BASE_Graph_Obj)objects[i]).Edit_Object_Properties(ta, null);
                            return base.ProcessCmdKey(ref m, keyData);
                        }
                    }
                    return base.ProcessCmdKey(ref m, keyData);
                } else if (keyData==Keys.Space) {
                    for (int i = 0; i < objects.Count; i++) {
                        if (((BASE_Graph_Obj)objects[i]).SELECTED) {
                            ((BASE_Graph_Obj)objects[i]).SELECTED=true;
                            RefreshScreen();
                            SendToDevice();
                            break;
                        }
                    }
                    return base.ProcessCmdKey(ref m, keyData);
                }
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        // FUNCTION METHODS BELOW
        private void ScreenToImage(out int x, out int y, MouseEventArgs e) {
            Point tmpoint=e.Location;
            Size tsize=screenPicture.Image.Size;
            double ai1=((double)Convert.ToDouble(tsize.Width))/((double)Convert.ToDouble(tsize.Height));
            tsize=screenPicture.Size;
            double ai2=((double)Convert.ToDouble(tsize.Width))/((double)Convert.ToDouble(tsize.Height));
            int tbias_x=0;
            int tbias_y=0;
            double tscale=1.0;
            // With an 800x480 image in a 937x638 control, the image ratio 1.667 is at least the
            // control ratio 1.469, so scale is 937/800=1.171 and the vertical bar is
            // (638-562.2)/2, which gives 37 as an integer.
            if (ai1>=ai2) {
                tscale=((double)Convert.ToDouble(screenPicture.Size.Width))/((double)Convert.ToDouble(screenPicture.Image.Width));
                tbias_y=(int)((((double)Convert.ToDouble(screenPicture.Size.Height))-((double)Convert.ToDouble(screenPicture.Image.Height*tscale)))/2);
            } else {
                tscale=((double)Convert.ToDouble(screenPicture.Size.Height))/((double)Convert.ToDouble(screenPicture.Image.Height));
                tbias_x=(int)((((double)Convert.ToDouble(screenPicture.Size.Width))-((double)Convert.ToDouble(screenPicture.Image.Width*tscale)))/2);
            }
            // Continuing that example, a click at (468,319) maps to (468/1.171, 282/1.171), which
            // truncates to (399,240); clicks in a bar give values outside the image.
            tmpoint=new Point((int)(((double)Convert.ToDouble(tmpoint.X-tbias_x))/tscale), (int)(((double)Convert.ToDouble(tmpoint.Y-tbias_y))/tscale));
            x=tmpoint.X;
            y=tmpoint.Y;
        }
        /// <summary>
        /// Shows a filterable list of object type names, creates the chosen object, appends it as
        /// the only selection and marks the page changed.
        /// </summary>
        private void AddNewObject() {
            SelectFromList tform=new SelectFromList();
            List<string> keylist=new List<string>();
            // Widths 480 and 800 both load the same name list; any other width leaves the list
            // empty.
            switch (config.DEV_screen_size.Width) {
                case 480:
                keylist=Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj.Screen800_Objects();
                break;
                case 800:
                keylist=Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj.Screen800_Objects();
                break;
            }
            foreach (string tkey in keylist) {
                tform.Add(tkey);
            }
            tform.filtering_enabled=true;
            tform.position_center_screen=true;
            tform.Set_Title("Select Item From List");
            tform.ShowDialog();
            // The object limit is checked after the dialog closes; at the limit an error is shown
            // and nothing is added.
            if (objects.Count>=config.DEV_max_objects_in_custom_page) {
                MBox.ShowMessage("Full", "Maximum Of "+config.DEV_max_objects_in_custom_page.ToString()+" Objects Already Reached", 0, MessageBoxButtons.OK, MessageBoxIcon.Error, DevExpress.XtraEditors.MessageBeepSound.Hand);
                return;
            }
            // A null result_string means no name was chosen.
            if (tform.result_string!=null) {
                object at=Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj.Create_New_Object_from_Name(tform.result_string, page.parent_config, page);
                if (at!=null) {
                    for (int i = 0; i < objects.Count; i++) {
                        ((BASE_Graph_Obj)objects[i]).SELECTED=false;
                    }
                    ((BASE_Graph_Obj)at).SELECTED=true;
                    objects.Add((BASE_Graph_Obj)at);
                    if (page!=null) {
                        page.CHANGED=true;
                    }
                    // Binds the grid the first time an object exists, which covers pages that
                    // opened empty.
                    if (!gridInitialised) {
                        if (objects.Count>0) {
                            InitialiseGrid();
                        }
                    }
                    RefreshScreen();
                    SendToDevice();
                }
            }
        }
        /// <summary>
        /// Removes the object at index, or the first selected object when index is -1; with nothing
        /// selected nothing happens.
        /// </summary>
        private void DeleteObject(int index) {
            int i=-1;
            if (index==-1) {
                for (int t=0; t<objects.Count; t++) {
                    bool isselected=((BASE_Graph_Obj)objects[t]).SELECTED;
                    if (isselected) {
                        i=t;
                        break;
                    }
                }
            } else {
                // An explicit index is not range-checked here; ShowObjectMenu checks it against
                // the count first.
                i=index;
            }
            if (i!=-1) {
                if (page!=null) {
                    page.CHANGED=true;
                }
                objects.RemoveAt(i);
                RefreshScreen();
                SendToDevice();
            }
        }
        /// <summary>
        /// Copies an object by writing it to raw bytes and creating a new one from them, then
        /// shifts the copy so it does not cover the source.
        /// </summary>
        private void DuplicateObject(int index) {
            int i=-1;
            if (index==-1) {
                for (int t=0; t<objects.Count; t++) {
                    bool isselected=((BASE_Graph_Obj)objects[t]).SELECTED;
                    if (isselected) {
                        i=t;
                        break;
                    }
                }
            } else {
                i=index;
            }
            if (i!=-1) {
                // At the object limit the copy is refused and an error is shown.
                if (objects.Count>=config.DEV_max_objects_in_custom_page) {
                    MBox.ShowMessage("Full", "Maximum Of "+config.DEV_max_objects_in_custom_page.ToString()+" Objects Already Reached", 0, MessageBoxButtons.OK, MessageBoxIcon.Error, DevExpress.XtraEditors.MessageBeepSound.Hand);
                    return;
                }
                // Both corner points move by 30, so X=100, Y=50, X2=200, Y2=80 becomes 130, 80,
                // 230, 110.
                object newobj=BASE_Graph_Obj.Create_New_Object_from_Bytes(((BASE_Graph_Obj)objects[i]).Get_Item_In_Raw_Format(), page.parent_config, page, false);
                ((BASE_Graph_Obj)newobj).X+=30;
                ((BASE_Graph_Obj)newobj).Y+=30;
                ((BASE_Graph_Obj)newobj).X2+=30;
                ((BASE_Graph_Obj)newobj).Y2+=30;
                if (newobj!=null) {
                    for (int j = 0; j < objects.Count; j++) {
                        ((BASE_Graph_Obj)objects[j]).SELECTED=false;
                    }
                    ((BASE_Graph_Obj)newobj).SELECTED=true;
                    objects.Add((BASE_Graph_Obj)newobj);
                    if (!gridInitialised) {
                        if (objects.Count>0) {
                            InitialiseGrid();
                        }
                    }
                    if (page!=null) {
                        page.CHANGED=true;
                    }
                    RefreshScreen();
                    SendToDevice();
                }
            }
        }
        /// <summary>
        /// Opens a choice list for the object at index; result_index follows the order of the Add
        /// calls.
        /// </summary>
        private void ShowObjectMenu(int index) {
            #region "Right Click Properties"
            SelectFromList tform=new SelectFromList();
            tform.Add("Duplicate Selected Object");
            tform.Add("Align VerticallyTo Table");
            tform.Add("Align Horizontally To Table");
            tform.Add("Move Up Table By One");
            tform.Add("Move Down Table By One");
            tform.Add("Delete Item");
            tform.ShowDialog();
            // The first four choices act only when index is above 0, and the last two only when it
            // is below the count.
            if (tform.result_index==0) {
                if (index>0) {
                    DuplicateObject(index);
                }
                return;
            }
            if (tform.result_index==1) {
                if (index>0) {
                    AlignVertical(index);
                }
                return;
            }
            if (tform.result_index==2) {
                if (index>0) {
                    AlignHorizontal(index);
                }
                return;
            }
            if (tform.result_index==3) {
                if (index>0) {
                    MoveUp(index);
                }
                return;
            }
            if (tform.result_index==4) {
                if (index<objects.Count) {
                    MoveDown(index);
                }
                return;
            }
            if (tform.result_index==5) {
                if (index<objects.Count) {
                    DeleteObject(index);
                }
                return;
            }
            #endregion
        }
        /// <summary>
        /// Gives the object at index the X of the first selected object, placing both in one
        /// column; a selected X of 120 moves a target from X 300 to X 120.
        /// </summary>
        private void AlignVertical(int index) {
            #region "ALIGN VERT"
            if (index>=0&&index<objects.Count) {
                for (int i = 0; i < objects.Count; i++) {
                    bool isselected=((BASE_Graph_Obj)objects[i]).SELECTED;
                    if (isselected) {
                        ((BASE_Graph_Obj)objects[index]).X=((BASE_Graph_Obj)objects[i]).X;
                        if (page!=null) {
                            page.CHANGED=true;
                        }
                        RefreshScreen();
                        SendToDevice();
                        break;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Gives the object at index the Y of the first selected object, placing both in one row.
        /// </summary>
        private void AlignHorizontal(int index) {
            #region "ALIGN HORZ"
            if (index>=0&&index<objects.Count) {
                for (int i = 0; i < objects.Count; i++) {
                    bool isselected=((BASE_Graph_Obj)objects[i]).SELECTED;
                    if (isselected) {
                        ((BASE_Graph_Obj)objects[index]).Y=((BASE_Graph_Obj)objects[i]).Y;
                        if (page!=null) {
                            page.CHANGED=true;
                        }
                        RefreshScreen();
                        SendToDevice();
                        break;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Swaps the object with the one before it; list order sets the grid row order and the
        /// index objectBounds is matched against.
        /// </summary>
        private void MoveUp(int index) {
            #region "CHANGE ORDER UP"
            if (index>0&&index<objects.Count) {
                object tobj=objects[index];
                objects.RemoveAt(index);
                objects.Insert(index-1, tobj);
                if (page!=null) {
                    page.CHANGED=true;
                }
                RefreshScreen();
                SendToDevice();
            }
            #endregion
        }
        private void MoveDown(int index) {
            #region "CHANGE ORDER DOWN"
            // The last object has no successor, so it is excluded from moving down.
            if (index>=0&&index<(objects.Count-1)) {
                object tobj=objects[index];
                objects.RemoveAt(index);
                objects.Insert(index+1, tobj);
                if (page!=null) {
                    page.CHANGED=true;
                }
                RefreshScreen();
                SendToDevice();
            }
            #endregion
        }
        /// <summary>
        /// Shifts the first selected object by the given offsets, marks the page changed, then
        /// renders and sends.
        /// </summary>
        private void MoveSelected(int offsetX, int offsetY) {
            #region "MOVE FOR KEYS"
            int i=-1;
            for (int t=0; t<objects.Count; t++) {
                bool isselected=((BASE_Graph_Obj)objects[t]).SELECTED;
                if (isselected) {
                    i=t;
                    break;
                }
            }
            if (i!=-1) {
                ((BASE_Graph_Obj)objects[i]).Apply_Location_Offset(offsetX, offsetY);
                if (page!=null) {
                    page.CHANGED=true;
                }
                RefreshScreen();
                SendToDevice();
            }
            #endregion
        }
        /// <summary>
        /// Renders the page into the preview, replaces objectBounds, refreshes the grid data and
        /// the property editor.
        /// </summary>
        private void RefreshScreen() {
            refreshing=true;
            // The liveCheck state decides whether 1 or 0 is passed to the renderer.
            if (liveCheck.Checked) {
                screenPicture.Image=Display_Page_Simulation.Get_Custom_Screen(page, out objectBounds, 1, true);
            } else {
                screenPicture.Image=Display_Page_Simulation.Get_Custom_Screen(page, out objectBounds, 0, true);
            }
            objectsView.BeginUpdate();
            objectsView.RefreshData();
            objectsView.EndUpdate();
            propertyEditor.Refresh_Data();
            refreshing=false;
        }
        #region "Backgrounds"
        /// <summary>
        /// Clears all selection flags when focus leaves the control and assigns the same list back
        /// to page.Settings.
        /// </summary>
        private void CustomPageLayoutEditor_Leave(object sender, EventArgs e) {
            for (int i = 0; i < objects.Count; i++) {
                ((BASE_Graph_Obj)objects[i]).SELECTED=false;
            }
            page.Settings=objects;
        }
        /// <summary>
        /// Renders again so the preview follows the Live setting.
        /// </summary>
        private void LiveCheck_CheckedChanged(object sender, EventArgs e) {
            RefreshScreen();
        }
        private void SaveLayout() {
            Display_Page_V2.Save_Layout(page);
        }
        /// <summary>
        /// Renders and sends only when the load reports success.
        /// </summary>
        private void LoadLayoutFromResources() {
            bool loadok=Display_Page_V2.Load_Layout_from_Resources(page);
            if (loadok) {
                RefreshScreen();
                SendToDevice();
            }
        }
        /// <summary>
        /// Builds a gallery from the custom_pages folder beside the executable, showing files
        /// prefixed CUSTOM480 or CUSTOM800 to match the screen width, and loads the chosen file
        /// into the page.
        /// </summary>
        private void ShowLayoutGallery() {
            bool tshowgallery=Directory.Exists(AppDomain.CurrentDomain.BaseDirectory+"custom_pages");
            if (tshowgallery) {
                string tlocation=AppDomain.CurrentDomain.BaseDirectory+"custom_pages";
                List<Image> ttb=new List<Image>();
                List<string> ttl=new List<string>();
                List<string> ttt=new List<string>();
                List<string> ttnames=new List<string>();
                DirectoryInfo tdi=new DirectoryInfo(tlocation);
                foreach (FileInfo tfi in tdi.GetFiles()) {
                    if (config.DEV_screen_size.Width==480) {
                        if (tfi.Name.StartsWith("CUSTOM480")) {
                            List<Rectangle> tct=new List<Rectangle>();
                            // Each file is loaded into a temporary page and rendered to a
                            // thumbnail, so the edited page is not touched until a choice is made.
                            Display_Page_V2 tem=new Display_Page_V2(page.parent_config, "TEST CUSTOM", false, 1, true, "", false);
                            tem.parent_config=config;
                            Display_Page_V2.Load_Layout_from_File(tem, tfi.FullName);
                            tem.Inititalise_Selected_Themes();
                            Image ti=Display_Page_Simulation.Get_Custom_Screen(tem, out tct, 0, true);
                            ttb.Add(ti);
                            ttl.Add(tfi.FullName);
                            // The caption drops ".custom" and then the first five characters, so
                            // CUSTOM800_Clock.custom gives M800_Clock.
                            ttt.Add(tfi.Name.Replace(".custom", "").Substring(5));
                            ttnames.Add("?");
                        }
                    } else
                        if (config.DEV_screen_size.Width==800) {
                        if (tfi.Name.StartsWith("CUSTOM800")) {
                            List<Rectangle> tct=new List<Rectangle>();
                            Display_Page_V2 tem=new Display_Page_V2(page.parent_config, "TEST CUSTOM", false, 1, true, "", false);
                            tem.parent_config=config;
                            Display_Page_V2.Load_Layout_from_File(tem, tfi.FullName);
                            tem.Inititalise_Selected_Themes();
                            Image ti=Display_Page_Simulation.Get_Custom_Screen(tem, out tct, 0, true);
                            ttb.Add(ti);
                            ttl.Add(tfi.FullName);
                            ttt.Add(tfi.Name.Replace(".custom", "").Substring(5));
                            ttnames.Add("?");
                        }
                    }
                }
                // Thumbnails are shown at half the device screen size; a negative result means
                // nothing was chosen.
                int tresnum=GallerySelectionForm.Show_Fixed_Gallery("Select Item For More Info", ttb, ttt, ttnames, config.DEV_screen_size.Width/2, config.DEV_screen_size.Height/2, 1);
                if (tresnum>=0) {
                    if (tresnum<ttl.Count) {
                        // A failure while loading the chosen file is caught and shown as an error.
                        try {
                            if (Display_Page_V2.Load_Layout_from_File(page, ttl[tresnum])) {
                                RefreshScreen();
                                SendToDevice();
                            }
                        } catch (Exception) {
                            Valralio.Shared.MBox.ErrorMessage("Error", "File Cannot Be Opened");
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Pushes the page to the device scratchpad when realtime editing is available, writing
        /// only the 16-byte blocks that differ from the previous send, and then asks the device to
        /// reload the page layout.
        /// </summary>
        private void SendToDevice() {
            if (!deviceFound) {
                return;
            }
            // After a failed write realtimeActive is false, so the next call probes the device
            // again; if that probe fails, deviceFound is cleared and later calls return at once.
            if (!realtimeActive) {
                if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Find_Device(null, true, false)==0) {
                    ShowRealtimeEnabled();
                    realtimeActive=true;
                } else {
                    ShowRealtimeDisabled();
                    realtimeActive=false;
                    deviceFound=false;
                }
            }
            if (realtimeActive&&realtimeFailures<5) {
                // A scratchpad address of -1 means nothing is written.
                if (config.ADDR_CUSTOM_PAGE_SCRATCHPAD!=-1) {
                    int taddress=config.ADDR_CUSTOM_PAGE_SCRATCHPAD;
                    // The bytes come from the configuration's page at pageIndex rather than from
                    // the page field.
                    byte[] tcurrents=((Display_Page_V2)config.Display_Pages[pageIndex]).Get_Bytes();
                    // Only whole 16-byte blocks are compared and written: a 48-byte image gives
                    // three blocks, written at the scratchpad address plus 0, 16 and 32.
                    for (int i = 0; i<(tcurrents.Length/16); i++) {
                        bool changed=false;
                        // When the stored copy is shorter than this block, the block counts as
                        // changed. The stored copy starts empty, so the first send writes every
                        // block.
                        if (lastSentBytes.Length>=((i+1)*16)) {
                            for (int t = 0; t < 16; t++) {
                                if (tcurrents[(i*16)+t]!=lastSentBytes[(i*16)+t]) {
                                    changed=true;
                                    break;
                                }
                            }
                        } else {
                            changed=true;
                        }
                        if (changed) {
                            byte[] tdata=new byte[16];
                            Array.Copy(tcurrents, i*16, tdata, 0, 16);
                            // A result of 0 counts as success; any other result marks realtime
                            // inactive and turns the label red, and the remaining blocks are still
                            // processed.
                            if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Write_Device_Configuration(tdata, taddress+(i*16), tdata.Length, null, false, false)==0) {
                                ShowRealtimeEnabled();
                                realtimeActive=true;
                            } else {
                                ShowRealtimeDisabled();
                                realtimeActive=false;
                            }
                        }
                    }
                    // Stores this image as the comparison base for the next send.
                    lastSentBytes=tcurrents;
                    Valralio.SDM_V2.COMMS.DEVICE_Comms.Reload_Page_Layout();
                }
            } else {
                // Reached whenever realtimeActive is still false after the probe or
                // realtimeFailures is 5 or more; the label is then overwritten with this text.
                statusLabel.Appearance.BackColor=Color.FromArgb(128, Color.Red);
                statusLabel.Text="REALTIME EDIT HAS FAILED 5 TIMES. DISABLED DUE TO BUSY CONNECTION";
            }
        }
        #endregion
    }
}
