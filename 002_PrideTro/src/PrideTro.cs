/*
 * Hosts the hardware configuration canvas: a scrolling Panel that paints a HardwareGraphic model
 * of modules and elements and turns mouse, keyboard and drag-and-drop input into edits of it.
 * Screen points map to model coordinates by subtracting the scroll offset m_centerPos and dividing
 * by m_scale, and Paint applies the inverse. A press selects SrcModule or SrcElement, a
 * left-button move starts a drag ending in PrideTro_DragDrop, and outside drops carry a module or
 * element under a named format. Successful edits raise HardChangeEvent. Right-click menus delete
 * or jump to logic pages through caller-supplied delegates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DORROVAN;

namespace PrideTro
{
    /// <summary>
    /// Owns the model in m_graphic and the two context menus built in InitializeComponent.
    /// </summary>
    public class PrideTro : Panel
    {
        #region Delegates

        // Delegate: Get usage list for a device element
        public delegate string GraphUsagesDelegate(string logicUnitIndex, string nodeText, int ioType);

        // Delegate: Get page name from usage string
        public delegate string GetPageNameDelegate(int lgcUnitIdx, string usages);

        // Delegate: Jump to logic page and highlight
        public delegate void JumpPageAndChangeColorDelegate(string subPara);

        // Delegate: Simple no-parameter action
        public delegate void DelegateWithoutParameter();

        /// <summary>
        /// Signature of HardChangeEvent. Depending on the change type, the args name the source and
        /// target modules, the element, its old and new pins, and the modules whose order numbers
        /// shifted.
        /// </summary>
        public delegate void HardChangeEventHandler(object sender, HardChangeEventArgs e);

        /// <summary>
        /// Signature of GraphicsSizeChangedEvent. Its args carry a mode, the drawing width in
        /// screen pixels, the client width, and the affected module's left edge and width.
        /// </summary>
        public delegate void GraphicsSizeChangedEventHandler(object sender, GraphicSizeChangedEventArgs e);

        public delegate void GraphicsSizeDecreaseEventHandler(object sender, GraphicSizeDecreaseEventArgs e);

        #endregion

        #region Events

        /// <summary>
        /// On drops, raised only when the model's insert, add or move call returns true. On delete
        /// and main-module replacement, raised once the model call has run.
        /// </summary>
        public event HardChangeEventHandler HardChangeEvent;
        /// <summary>
        /// Mode 0 after an EN0000 or IO0842 module is dropped and mode 1 after a module is deleted,
        /// each only when the computed drawing width exceeds ClientSize.Width.
        /// </summary>
        public event GraphicsSizeChangedEventHandler GraphicsSizeChangedEvent;
        public event GraphicsSizeDecreaseEventHandler GraphicsSizeDecreaseEvent;

        #endregion

        #region Public Properties

        /// <summary>
        /// These read the model's selection each time and keep no copy of it.
        /// </summary>
        [Browsable(false)]
        public DevModule SrcModule => m_graphic.SrcModule;

        [Browsable(false)]
        public DevElement SrcElement => m_graphic.SrcElement;

        /// <summary>
        /// Module found under the cursor by FindHoveredTarModule during a drag; PrideTro_DragDrop
        /// reads it to report where an element went.
        /// </summary>
        [Browsable(false)]
        public DevModule TgtModule => m_graphic.TgtModule;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the live model; changes made through it are not repainted until something calls
        /// Invalidate.
        /// </summary>
        [Browsable(false)]
        public HardwareGraphic GetHardWareGraphic()
        {
            return m_graphic;
        }

        /// <summary>
        /// Replaces the model without calling Invalidate.
        /// </summary>
        public void SetHardWareGraphic(HardwareGraphic graphic)
        {
            m_graphic = graphic;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Model of modules and elements in unscaled coordinates; every input handler converts
        /// screen points before calling it.
        /// </summary>
        private HardwareGraphic m_graphic;
        /// <summary>
        /// Screen pixels per model unit. ScreenToPhysics, the distance helpers and Paint all read
        /// it, so a change rescales drawing and hit testing together.
        /// </summary>
        private float m_scale = 0.8f;
        private readonly PointF curInsertPoint = new PointF();

        /// <summary>
        /// Screen position of the model origin. Scroll copies AutoScrollPosition here, which is
        /// negative when scrolled, so a click at x 100 with the view scrolled 40 pixels maps to
        /// (100 - (-40)) / 0.8 = 175.
        /// </summary>
        private PointF m_centerPos = new PointF();

        /// <summary>
        /// Layout spacing in screen pixels. Init divides each value by m_scale for the model, so 10
        /// becomes 12.5 model units and is drawn back at 10 pixels.
        /// </summary>
        private int leftPadding = 10;
        private int moduleInterval = 2;
        private int moduleTop = 50;
        /// <summary>
        /// True while this control's own DoDragDrop runs; the no-button branch of
        /// PrideTro_MouseMove does nothing while it is set.
        /// </summary>
        private bool isSrcAndTarget = false;

        private Rectangle m_deleteBound = new Rectangle();

        /// <summary>
        /// Set through SetGraphUsagesHandler, SetPageNameHandler and
        /// SetFromHardToLogicJumpPageHandler. They are called without a null check when the element
        /// menu is built or a jump item is clicked, so they must be registered first.
        /// </summary>
        private GraphUsagesDelegate _getGraphUsages;
        private GetPageNameDelegate _getPageName;
        private JumpPageAndChangeColorDelegate _jumpPage;

        public DelegateWithoutParameter myDelegateWithoutParameter;

        /// <summary>
        /// One item shared by the module and element menus; each menu clears its items and re-adds
        /// this one before it is shown.
        /// </summary>
        private ToolStripMenuItem _deleteMenuItem;
        /// <summary>
        /// Maps each menu command to its click handler; CreateMenuItem looks here when an item is
        /// created.
        /// </summary>
        private Dictionary<DevElementMenuCommand, Action<object, EventArgs>> _menuCommandHandlers;

        #endregion

        /// <summary>
        /// Wrappers over the panel's horizontal scroll value and maximum.
        /// </summary>
        private int HSBValue
        {
            get => HorizontalScroll.Value;
            set => HorizontalScroll.Value = value;
        }

        private int HSBMaxValue
        {
            get => HorizontalScroll.Maximum;
            set => HorizontalScroll.Maximum = value;
        }

        /// <summary>
        /// Shows the hovered element's name, module and pins; its delays are set again on every
        /// hover move.
        /// </summary>
        public ToolTip toolTip1 = new ToolTip();

        #region Constructor

        /// <summary>
        /// Order matters. InitializeComponent creates the menus, and the handler dictionary must
        /// exist before CreateMenuItem consults it for the delete item. Init then wires the events
        /// and builds the model.
        /// </summary>
        public PrideTro()
        {
            InitializeComponent();
            InitializeMenuCommandHandlers();
            InitializeDeleteMenuItem();
            // All painting happens in Paint, with no separate background erase. This works
            // together with the off-screen buffer in PrideTro_Paint.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            Init();
        }

        /// <summary>
        /// Wires the input and paint handlers and creates the default model; PrideTro_MouseClick is
        /// wired in InitializeComponent instead.
        /// </summary>
        private void Init()
        {
            BackColor = Color.DarkRed;

            Scroll += PrideTro_Scroll;
            Paint += PrideTro_Paint;

            // Event which happens when mouse is hoverring over the control while dragging or didn't release the MouseButton yet
            DragEnter += PrideTro_DragEnter;

            // Event which is happening on drag drop
            DragDrop += PrideTro_DragDrop;

            DragLeave += PrideTro_DragLeave;
            DragOver += PrideTro_DragOver;

            MouseDown += PrideTro_MouseDown;
            MouseMove += PrideTro_MouseMove;
            MouseUp += PrideTro_MouseUp;

            KeyDown += PrideTro_KeyDown;
            // Padding, interval and top are divided by the scale so that they appear at their
            // pixel sizes once Paint scales by m_scale.
            m_graphic = new HardwareGraphic(leftPadding / m_scale, moduleInterval / m_scale, moduleTop / m_scale);

            // Horizontal Scroll Bar
            HorizontalScroll.Enabled = true;
            // Starts the horizontal scroll at 50 of a maximum of 100, with the scroll position at
            // x 50.
            HorizontalScroll.Visible = true;
            HScroll = true;
            HSBValue = 50;
            HSBMaxValue = 100;
            AutoScrollPosition = new Point(50, 0);
        }

        #endregion

        #region Menu Handling

        /// <summary>
        /// Commands that can be bound to element menu items; Delete is the only one.
        /// </summary>
        private enum DevElementMenuCommand
        {
            Delete
        }

        /// <summary>
        /// Initializes the dictionary with menu command handler pairs.
        /// </summary>
        private void InitializeMenuCommandHandlers()
        {
            _menuCommandHandlers = new Dictionary<DevElementMenuCommand, Action<object, EventArgs>>
            {
                { DevElementMenuCommand.Delete, OnDeleteMenuItemClicked }
            };
        }

        /// <summary>
        /// Creates a configured ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem CreateMenuItem(string text, DevElementMenuCommand command, object tag = null)
        {
            // The item's Tag is the given tag or, when none is given, the command itself. The
            // handler is found by command in _menuCommandHandlers, so a command absent there
            // yields an item with no click action. The lambda looks the handler up again on every
            // click, so replacing a dictionary entry later changes what existing items do.
            var menuItem = new ToolStripMenuItem(text);
            
            // The Tag property allows passing extra data to the item
            menuItem.Tag = tag ?? command;

            // Automatically find and attach the handler if it exists in the dictionary
            if (_menuCommandHandlers.ContainsKey(command))
            {
                menuItem.Click += (sender, e) => _menuCommandHandlers[command](sender, e);
            }

            return menuItem;
        }

        #endregion

        /// <summary>
        /// Initializes delete menu item.
        /// </summary>
        private void InitializeDeleteMenuItem()
        {
            // Text comes from the HardResource delete1 string; the Tag is
            // DevElementMenuCommand.Delete.
            _deleteMenuItem = CreateMenuItem(
                global::PrideTro.Properties.HardResource.delete1,
                DevElementMenuCommand.Delete
            );
        }

        #region Public Getters

        /// <summary>
        /// Layout values in screen pixels; DeleteSelectedItem uses the module interval when
        /// computing its size event.
        /// </summary>
        public float GetScale() { return m_scale; }
        public int GetLeftPadding() { return leftPadding; }
        public int GetModuleInterval() { return moduleInterval; }
        public int GetModuleTop() { return moduleTop; }

        #endregion

        #region Module/Element Management

        /// <summary>
        /// Forwards to the model unchanged; the rectangle is not converted from screen coordinates.
        /// </summary>
        public BGGraph GraphAt(RectangleF rect, Color clr)
        {
            return m_graphic.GraphAt(rect, clr);
        }

        /// <summary>
        /// These forward to the model without repainting or raising HardChangeEvent and return the
        /// model's answer.
        /// </summary>
        public bool AddMainModule(DevModule devModule)
        {
            return m_graphic.AddMainModule(devModule);
        }

        public bool AddModule(DevModule devModule)
        {
            return m_graphic.AddModule(devModule);
        }

        public void RemoveModule(DevModule devModule)
        {
            m_graphic.RemoveModule(devModule);
        }

        #endregion

        #region Drag and Drop

        /// <summary>
        /// Runs repeatedly while dragging and updates the model's hover target, which
        /// PrideTro_DragDrop then reads through TgtModule. Every effect is allowed except when an
        /// element from one module hovers a different module, compared by ModuleName; then the drop
        /// is refused.
        /// </summary>
        private void PrideTro_DragOver(object sender, DragEventArgs e)
        {
            Point curPoint = PointToClient(new Point(e.X, e.Y));

            PointF curPhysicPoint = ScreenToPhysics(curPoint);
            e.Effect = DragDropEffects.All;
            m_graphic.FindHoveredTarModule(curPhysicPoint);

            if (m_graphic.SrcElement != null
                && m_graphic.SrcModule != null
                && m_graphic.TgtModule != null
                && m_graphic.SrcModule.ModuleName != m_graphic.TgtModule.ModuleName)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Inverse of the Paint transform: subtract the scroll offset, then divide by the scale.
        /// With m_centerPos (-40, 0) and scale 0.8, screen point (100, 60) becomes (175, 75).
        /// </summary>
        public PointF ScreenToPhysics(PointF pointF)
        {
            return new PointF(
                (pointF.X - m_centerPos.X) / m_scale,
                (pointF.Y - m_centerPos.Y) / m_scale);
        }

        /// <summary>
        /// Handles both drops from outside and moves started in PrideTro_MouseMove. Formats are
        /// tested in order: first the module formats MC12, MC20, EN0000 and IO0842, then Element.
        /// Data with none of them is treated as a move of the current selection. Any exception is
        /// reported in a message box.
        /// </summary>
        private void PrideTro_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Focus comes first so a following Delete key reaches PrideTro_KeyDown, which
                // requires Focused.
                Focus();

                DataObject dtObj = (DataObject)e.Data;
                Point point = new Point(e.X, e.Y);
                Point curPoint = PointToClient(point);
                PointF curPhysicPoint = ScreenToPhysics(curPoint);

                float totalWidth = m_graphic.TotalWidth;
                _ = m_scale;

                // MC12 and MC20 drops insert a module at the drop point; the modules after it
                // change order number and are listed in OrderNumChangedModules.
                if (dtObj.GetDataPresent("MC12"))
                {
                    DevModule module = (DevModule)dtObj.GetData("MC12");
                    if (m_graphic.InsertModuleAt(curPhysicPoint, module))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            tarMoule = module,
                            hardChangeType = HardChangeType.AddModule,
                            OrderNumChangedModules = m_graphic.GetModulesAfter(module)
                        };
                        HardChangeEvent?.Invoke(this, arg);
                    }
                }
                else if (dtObj.GetDataPresent("MC20"))
                {
                    DevModule module = (DevModule)dtObj.GetData("MC20");
                    if (m_graphic.InsertModuleAt(curPhysicPoint, module))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            tarMoule = module,
                            hardChangeType = HardChangeType.AddModule,
                            OrderNumChangedModules = m_graphic.GetModulesAfter(module)
                        };
                        HardChangeEvent?.Invoke(this, arg);
                    }
                }
                else if (dtObj.GetDataPresent("EN0000"))
                {
                    DevModule module = (DevModule)dtObj.GetData("EN0000");
                    if (m_graphic.InsertModuleAt(curPhysicPoint, module))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            tarMoule = module,
                            hardChangeType = HardChangeType.AddModule,
                            OrderNumChangedModules = m_graphic.GetModulesAfter(module)
                        };
                        HardChangeEvent?.Invoke(this, arg);

                        // Drawing width after the insert, in screen pixels, truncated, plus a 20
                        // pixel margin. A model width of 1000 gives 800 + 20 = 820; with a client
                        // width of 780 the size event fires with the new module's scaled left edge
                        // and width.
                        float graphicSize = (int)PhysicsDistanceToScreenDistance(m_graphic.TotalWidth);
                        graphicSize = graphicSize + 20;

                        if (graphicSize > ClientSize.Width)
                        {
                            float left = m_graphic.GetModuleLeft(module.TotalOrderNum);
                            left = PhysicsDistanceToScreenDistance(left);
                            float width = m_graphic.GetModuleWidth(module.TotalOrderNum);
                            width = PhysicsDistanceToScreenDistance(width);

                            GraphicSizeChangedEventArgs graphicEvent = new GraphicSizeChangedEventArgs
                            {
                                mode = 0,
                                graphicSize = (int)graphicSize,
                                clientSize = ClientSize.Width,
                                left = (int)left,
                                width = (int)width
                            };
                            GraphicsSizeChangedEvent?.Invoke(this, graphicEvent);
                        }
                    }
                }
                else if (dtObj.GetDataPresent("IO0842"))
                {
                    // IO0842 drops follow the same insert, event and width steps as EN0000 drops.
                    DevModule module = (DevModule)dtObj.GetData("IO0842");
                    if (m_graphic.InsertModuleAt(curPhysicPoint, module))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            tarMoule = module,
                            hardChangeType = HardChangeType.AddModule,
                            OrderNumChangedModules = m_graphic.GetModulesAfter(module)
                        };
                        HardChangeEvent?.Invoke(this, arg);

                        // Same width check as for EN0000: scaled total width plus 20 compared with
                        // the client width.
                        float graphicSize = (int)PhysicsDistanceToScreenDistance(m_graphic.TotalWidth);
                        graphicSize = graphicSize + 20;

                        if (graphicSize > ClientSize.Width)
                        {
                            float left = m_graphic.GetModuleLeft(module.TotalOrderNum);
                            left = PhysicsDistanceToScreenDistance(left);
                            float width = m_graphic.GetModuleWidth(module.TotalOrderNum);
                            width = PhysicsDistanceToScreenDistance(width);

                            GraphicSizeChangedEventArgs graphicEvent = new GraphicSizeChangedEventArgs
                            {
                                mode = 0,
                                graphicSize = (int)graphicSize,
                                clientSize = ClientSize.Width,
                                left = (int)left,
                                width = (int)width
                            };
                            GraphicsSizeChangedEvent?.Invoke(this, graphicEvent);
                        }
                    }
                }
                else if (dtObj.GetDataPresent("Element"))
                {
                    // The model places the element on the module under the drop point. On success
                    // the event carries the target module, that module's pins for the element's
                    // pin IDs, and a separate copy of those IDs.
                    DevElement element = (DevElement)dtObj.GetData("Element");
                    if (m_graphic.AddElement(element, curPhysicPoint))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            tarMoule = m_graphic.TgtModule,
                            element = element,
                            tarModulePins = m_graphic.TgtModule.GetRelatedPins(element.ArrPinId),
                            hardChangeType = HardChangeType.AddElement,
                            tarModulePinIDs = new int[element.ArrPinId.Length]
                        };
                        // Copied so the event keeps the IDs as they were at the drop, even if the
                        // element's ArrPinId array changes later.
                        Array.Copy(element.ArrPinId, arg.tarModulePinIDs, element.ArrPinId.Length);
                        HardChangeEvent?.Invoke(this, arg);
                    }
                    else if (m_graphic.TgtModule != null)
                    {
                        int unoccupiedPinCount = 0;
                        for (int i = 0; i < m_graphic.TgtModule.Pins.Length; i++)
                        {
                            if (m_graphic.TgtModule.Pins[i].Element == null
                                && m_graphic.TgtModule.Pins[i].DIType != DIType.TYPE_POWER
                                && m_graphic.TgtModule.Pins[i].DIType != DIType.TYPE_TEST)
                            {
                                unoccupiedPinCount++;
                            }
                        }

                        if (unoccupiedPinCount != 0)
                        {
                            string elementName = element.Name.ToString();

                            // Modules other than EX_IO. Names are matched in both Chinese and
                            // English forms, so a new element name has to be listed in both.
                            if (m_graphic.TgtModule.ModuleType != ModuleType.TYPE_EX_IO)
                            {
                                switch (elementName)
                                {
                                    case "安全SSI编码器":
                                    case "Safety SSI enc":
                                    case "非安全SSI编码器":
                                    case "Non-safety SSI enc":
                                        // SSI encoders are accepted only on EX_EN modules; on any
                                        // other type the not-usable message appears.
                                        if (m_graphic.TgtModule.ModuleType != ModuleType.TYPE_EX_EN)
                                        {
                                            MessageBox.Show(
                                                global::PrideTro.Properties.HardResource.componetNoUse,
                                                global::PrideTro.Properties.HardResource.tip,
                                                MessageBoxButtons.OK);
                                        }
                                        break;
                                    case "安全增量编码器":
                                    case "Safety AB enc":
                                    case "非安全增量编码器":
                                    case "Non-safety AB enc":
                                    case "安全正余弦编码器":
                                    case "Safety sin/cos enc":
                                    case "非安全正余弦编码器":
                                    case "Non-safety sin/cos enc":
                                        // Incremental and sin/cos encoders are refused outright on
                                        // MC20. On EX_EN, encoderNoType appears when fewer than
                                        // two present elements have a DIType other than
                                        // TYPE_ENCODER_SSI. On MC12 it appears when fewer than
                                        // four have FstLabelName "encoder". Otherwise no message
                                        // is shown.
                                        if (m_graphic.TgtModule.ModuleType == ModuleType.TYPE_MC20)
                                        {
                                            MessageBox.Show(
                                                global::PrideTro.Properties.HardResource.componetNoUse,
                                                global::PrideTro.Properties.HardResource.tip,
                                                MessageBoxButtons.OK);
                                        }
                                        else if (m_graphic.TgtModule.ModuleType == ModuleType.TYPE_EX_EN)
                                        {
                                            int encoderTypeCount = 0;
                                            for (int i = 0; i < m_graphic.TgtModule.ElementCount; i++)
                                            {
                                                if (m_graphic.TgtModule.DevElements[i].DIType
                                                    != DIType.TYPE_ENCODER_SSI)
                                                {
                                                    encoderTypeCount++;
                                                }
                                            }
                                            if (encoderTypeCount < 2)
                                            {
                                                MessageBox.Show(
                                                    global::PrideTro.Properties.HardResource.encoderNoType,
                                                    global::PrideTro.Properties.HardResource.tip,
                                                    MessageBoxButtons.OK);
                                            }
                                        }
                                        else if (m_graphic.TgtModule.ModuleType == ModuleType.TYPE_MC12)
                                        {
                                            int encoderCount = 0;
                                            for (int i = 0; i < m_graphic.TgtModule.ElementCount; i++)
                                            {
                                                if (m_graphic.TgtModule.DevElements[i].FstLabelName == "encoder")
                                                {
                                                    encoderCount++;
                                                }
                                            }
                                            if (encoderCount < 4)
                                            {
                                                MessageBox.Show(
                                                    global::PrideTro.Properties.HardResource.encoderNoType,
                                                    global::PrideTro.Properties.HardResource.tip,
                                                    MessageBoxButtons.OK);
                                            }
                                        }
                                        break;
                                    case "安全型KLM":
                                    case "Safety KLM":
                                    case "安全型KLMs":
                                    case "Safety KLMs":
                                        // KLM elements are accepted only on MC12.
                                        if (m_graphic.TgtModule.ModuleType != ModuleType.TYPE_MC12)
                                        {
                                            MessageBox.Show(
                                                global::PrideTro.Properties.HardResource.componetNoUse,
                                                global::PrideTro.Properties.HardResource.tip,
                                                MessageBoxButtons.OK);
                                        }
                                        break;
                                    default:
                                        // Any other element is refused with a message on EX_EN; on
                                        // other module types the failed add stays silent.
                                        if (m_graphic.TgtModule.ModuleType == ModuleType.TYPE_EX_EN)
                                        {
                                            MessageBox.Show(
                                                global::PrideTro.Properties.HardResource.componetNoUse,
                                                global::PrideTro.Properties.HardResource.tip,
                                                MessageBoxButtons.OK);
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // On EX_IO modules, encoders and KLM elements get the not-usable
                                // message; other names fail silently.
                                switch (elementName)
                                {
                                    case "安全SSI编码器":
                                    case "Safety SSI enc":
                                    case "非安全SSI编码器":
                                    case "Non-safety SSI enc":
                                    case "安全增量编码器":
                                    case "Safety AB enc":
                                    case "非安全增量编码器":
                                    case "Non-safety AB enc":
                                    case "安全正余弦编码器":
                                    case "Safety sin/cos enc":
                                    case "非安全正余弦编码器":
                                    case "Non-safety sin/cos enc":
                                    case "安全型KLM":
                                    case "Safety KLM":
                                    case "安全型KLMs":
                                    case "Safety KLMs":
                                        MessageBox.Show(
                                            global::PrideTro.Properties.HardResource.componetNoUse,
                                            global::PrideTro.Properties.HardResource.tip,
                                            MessageBoxButtons.OK);
                                        break;
                                }
                            }
                        }
                    }
                }
                else if (m_graphic.SrcElement != null)
                {
                    // Move of the element selected in MouseDown. Dropping it inside its own
                    // bounds, or its partial-element area for partial elements, returns at once,
                    // before m_graphic.MouseUp and Invalidate run.
                    DevElement element = m_graphic.SrcElement;
                    if (element.Partial)
                    {
                        if (element.IsPartialElementRectContains(curPhysicPoint))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (m_graphic.SrcElement.RectBound.Contains(curPhysicPoint))
                        {
                            return;
                        }
                    }

                    // The old pin IDs and pins are captured before MoveSrcElementTo, so the event
                    // can report both the source and the new target assignment.
                    int[] prevPinIDs = new int[m_graphic.SrcElement.ArrPinId.Length];
                    Array.Copy(m_graphic.SrcElement.ArrPinId, prevPinIDs, prevPinIDs.Length);
                    List<Pin> prevPins = m_graphic.SrcModule.GetRelatedPins(m_graphic.SrcElement.ArrPinId);

                    if (m_graphic.MoveSrcElementTo(curPhysicPoint))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            element = m_graphic.SrcElement,
                            srcModulePinIDs = prevPinIDs,
                            srcModulePins = prevPins,
                            srcModule = m_graphic.SrcModule,
                            hardChangeType = HardChangeType.MovElement,
                            tarMoule = m_graphic.TgtModule,
                            tarModulePinIDs = new int[m_graphic.SrcElement.ArrPinId.Length]
                        };
                        Array.Copy(m_graphic.SrcElement.ArrPinId, arg.tarModulePinIDs, m_graphic.SrcElement.ArrPinId.Length);
                        arg.tarModulePins = m_graphic.TgtModule.GetRelatedPins(m_graphic.SrcElement.ArrPinId);
                        HardChangeEvent?.Invoke(this, arg);
                    }
                }
                else
                {
                    // Move of a module; the main module cannot be moved. On success, the modules
                    // between the original and the new order number are reported as renumbered.
                    DevModule module = m_graphic.SrcModule;
                    if (module.IsMainModule)
                    {
                        return;
                    }

                    if (m_graphic.MoveSrcModuleTo(curPhysicPoint))
                    {
                        HardChangeEventArgs arg = new HardChangeEventArgs
                        {
                            srcModule = module,
                            hardChangeType = HardChangeType.MovModule,
                            OrderNumChangedModules = m_graphic.GetModulesBetween(
                                module.OriTotalOrderNum,
                                module.TotalOrderNum)
                        };
                        HardChangeEvent?.Invoke(this, arg);
                    }
                }

                // Ends the press begun in MouseDown at the drop point, since the button release
                // during DoDragDrop does not reach PrideTro_MouseUp.
                m_graphic.MouseUp(curPhysicPoint);
                Invalidate();
            }
            catch (Exception ex)
            {
                // Shows the exception text; no event is raised and no repaint is requested.
                _ = MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Accepts only the five known formats, with Copy. A drag started by PrideTro_MouseMove
        /// carries none of them and gets None here, but PrideTro_DragOver sets All on every move,
        /// so such drags still reach PrideTro_DragDrop.
        /// </summary>
        private void PrideTro_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("MC12") || e.Data.GetDataPresent("MC20")
                || e.Data.GetDataPresent("EN0000") || e.Data.GetDataPresent("IO0842")
                || e.Data.GetDataPresent("Element"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            Focus();
            Point curPoint = PointToClient(new Point(e.X, e.Y));
            _ = ScreenToPhysics(curPoint);
        }

        private void PrideTro_DragLeave(object sender, EventArgs e)
        {
        }

        private void PrideTro_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }

        /// <summary>
        /// Copies the scroll offset, zero or negative, so drawing and hit testing shift with the
        /// view, then repaints.
        /// </summary>
        private void PrideTro_Scroll(object sender, ScrollEventArgs e)
        {
            m_centerPos = AutoScrollPosition;
            Invalidate();
        }

        #endregion

        #region Painting

        /// <summary>
        /// Draws into an off-screen buffer the size of the control, then copies it to the screen in
        /// one step. The translate is added before the scale, so a model point p lands at p *
        /// m_scale + m_centerPos, matching ScreenToPhysics.
        /// </summary>
        private void PrideTro_Paint(object sender, PaintEventArgs e)
        {
            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            BufferedGraphics g = context.Allocate(e.Graphics,
                new Rectangle(0, 0, Width, Height));

            Graphics graphics = g.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            graphics.PageUnit = GraphicsUnit.Pixel;

            RectangleF wnd = new RectangleF(
                new PointF(0, 0),
                new SizeF(Size.Width, Size.Height));
            // Clip and clear use the untransformed control area, before the model transform is
            // applied.
            graphics.SetClip(wnd);
            graphics.Clear(BackColor);

            Image mc12Text = global::PrideTro.Properties.HardResource.MC12;
            graphics.TranslateTransform(m_centerPos.X, m_centerPos.Y);
            graphics.ScaleTransform(m_scale, m_scale);
            m_graphic.Draw(graphics);

            // The buffer is copied to the screen before it and its Graphics are disposed.
            g.Render(e.Graphics);
            graphics.Dispose();
            g.Dispose();
        }

        #endregion

        #region Helper Methods

        private void SetModuleBoundary(DevModule devModule)
        {
        }

        private void InsertModuleAt(DevModule devModule, PointF pointF)
        {
        }

        /// <summary>
        /// Forwards the hover lookup to the model; the point must already be in model coordinates.
        /// </summary>
        private DevModule GetModuleHovered(PointF pointF)
        {
            return m_graphic.FindHoveredModule(pointF);
        }

        #endregion

        #region Scrollbar and Coordinate Conversion

        /// <summary>
        /// Scales only, with no offset, so it suits widths and lengths, not positions: 1000 model
        /// units become 800 pixels.
        /// </summary>
        public float PhysicsDistanceToScreenDistance(float distance)
        {
            return distance * m_scale;
        }

        /// <summary>
        /// Inverse of PhysicsDistanceToScreenDistance: 800 pixels become 1000 model units.
        /// </summary>
        private float ScreenDistanceToPhysicsDistance(float distance)
        {
            return distance / m_scale;
        }

        /// <summary>
        /// Shows the horizontal bar only when the scaled drawing is wider than the control, with
        /// the excess as its maximum: 1000 model units at 0.8 on a 700 pixel control gives 100.
        /// Otherwise the scroll state and m_centerPos return to zero.
        /// </summary>
        private void SetHScrollBar()
        {
            float totalWidth = PhysicsDistanceToScreenDistance(m_graphic.TotalWidth);
            if (totalWidth > Width)
            {
                HScroll = true;
                HSBMaxValue = (int)(totalWidth - Width);
            }
            else
            {
                HScroll = false;
                HSBMaxValue = 0;
                HSBValue = 0;
                m_centerPos = new PointF();
            }
        }

        /// <summary>
        /// Rebuilds drag args with X and Y passed through ScreenToPhysics and truncated to int;
        /// data, key state and effects are carried over.
        /// </summary>
        private DragEventArgs TranferDragEventArgToPhysic(DragEventArgs srcArgs)
        {
            PointF newPoint = ScreenToPhysics(new PointF(srcArgs.X, srcArgs.Y));
            return new DragEventArgs(srcArgs.Data, srcArgs.KeyState,
                (int)newPoint.X, (int)newPoint.Y, srcArgs.AllowedEffect, srcArgs.Effect);
        }

        #endregion

        #region Current Module/Element Properties

        /// <summary>
        /// Read straight from the model's selection.
        /// </summary>
        private DevModule CurModule => m_graphic.SrcModule;
        private DevElement CurElement => m_graphic.SrcElement;

        /// <summary>
        /// A new value takes effect on the next paint and input event; PrideTro_Scroll overwrites
        /// it on every scroll.
        /// </summary>
        public PointF CenterPos
        {
            get => m_centerPos;
            set => m_centerPos = value;
        }

        #endregion

        #region Mouse Event Handlers

        /// <summary>
        /// Both buttons select in the model, so a right-click has selected before
        /// PrideTro_MouseClick builds its menu.
        /// </summary>
        private void PrideTro_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                PointF pointF = ScreenToPhysics(new PointF(e.X, e.Y));
                m_graphic.MouseDown(pointF);
            }
        }

        /// <summary>
        /// Left-button moves start a drag of the selection; moves with no button update hover and
        /// the tooltip.
        /// </summary>
        public void PrideTro_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A drag starts only outside run mode and only for a movable selection: any module
                // but the main module, or an element on the main module.
                if (BGGraph.s_mode != GraphMode.MODE_RUN
                    && m_graphic.SrcModule != null
                    && (!m_graphic.SrcModule.IsMainModule
                        || (m_graphic.SrcModule.IsMainModule && m_graphic.SrcElement != null)))
                {
                    DataObject data = new DataObject();

                    // The data object carries no format, so PrideTro_DragDrop falls through to
                    // the SrcElement/SrcModule branches and moves whatever MouseDown selected.
                    // DoDragDrop blocks until the drop or cancel. Under Mono a mouse move queued
                    // before the drop is dispatched inside it; the flag keeps that move from
                    // replacing what MouseDown selected.
                    isSrcAndTarget = true;
                    DoDragDrop(data, DragDropEffects.Move);
                    isSrcAndTarget = false;
                }
            }
            else if (e.Button == MouseButtons.None && !isSrcAndTarget)
            {
                // The model's MouseMove runs first; SrcElement is read after it to build the
                // tooltip.
                PointF pointF = ScreenToPhysics(new PointF(e.X, e.Y));
                m_graphic.MouseMove(pointF);

                if (SrcElement != null)
                {
                    toolTip1.Active = true;
                    toolTip1.AutoPopDelay = 1000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 500;
                    toolTip1.ShowAlways = true;

                    // Pin names are joined with no separator, so pins named I1 and I2 give "I1I2".
                    List<Pin> tmplist = m_graphic.SrcModule.GetRelatedPins(m_graphic.SrcElement.ArrPinId);
                    string tmpstr = "";
                    for (int i = 0; i < tmplist.Count; i++)
                    {
                        tmpstr = tmpstr + tmplist[i].Name;
                    }

                    // Elements whose Name is in customnamelstele are shown by their first ReName
                    // entry, others by GraphName, followed by module name and pins, for example
                    // "A.M1.I1I2".
                    if (customnamelstele().Contains(SrcElement.Name))
                    {
                        toolTip1.SetToolTip(this, SrcElement.ReName[0] + "." + SrcModule.ModuleName + "." + tmpstr);
                    }
                    else
                    {
                        toolTip1.SetToolTip(this, SrcElement.GraphName + "." + SrcModule.ModuleName + "." + tmpstr);
                    }
                }
                else
                {
                    // Clears the tooltip when no element is under the cursor.
                    toolTip1.SetToolTip(this, string.Empty);
                }
            }
        }

        #region Helper Lists

        /// <summary>
        /// Graph names from HardResource strings plus the literals IIIC, IIIA, KS06 and SMT; a new
        /// list is built on each call.
        /// </summary>
        public List<string> graphnamelstele()
        {
            return new List<string>
            {
                global::PrideTro.Properties.HardResource.eleModeSelection4,
                global::PrideTro.Properties.HardResource.eleModeSelection3,
                global::PrideTro.Properties.HardResource.eleModeSelection2,
                global::PrideTro.Properties.HardResource.mutingSensor4,
                global::PrideTro.Properties.HardResource.mutingSensor3,
                global::PrideTro.Properties.HardResource.mutingSensor2,
                global::PrideTro.Properties.HardResource.mutingSensor1,
                global::PrideTro.Properties.HardResource.threeDefense,
                global::PrideTro.Properties.HardResource.twoDefense,
                global::PrideTro.Properties.HardResource.singleDefense,
                "IIIC",
                "IIIA",
                "KS06",
                "SMT"
            };
        }

        /// <summary>
        /// Element names whose tooltips use ReName[0]. The list is rebuilt on each call, which
        /// happens on every hover move over an element. Switch names appear twice, with and without
        /// a space before COM, NC or NO, so both spellings match.
        /// </summary>
        public List<string> customnamelstele()
        {
            List<string> txtstrings = new List<string>
            {
                global::PrideTro.Properties.HardResource.securityEncoderAB,
                global::PrideTro.Properties.HardResource.securityEncoderSin,
                global::PrideTro.Properties.HardResource.securityEncoderSsi,
                global::PrideTro.Properties.HardResource.unsecuredEncoderAB,
                global::PrideTro.Properties.HardResource.unsecuredEncoderSin,
                global::PrideTro.Properties.HardResource.unsecuredEncoderSsi,
                global::PrideTro.Properties.HardResource.pnp_out + " " + global::PrideTro.Properties.HardResource.double_channel,
                global::PrideTro.Properties.HardResource.pnp_out + " " + global::PrideTro.Properties.HardResource.single_channel,
                global::PrideTro.Properties.HardResource.bc + " " + global::PrideTro.Properties.HardResource.double_channel,
                global::PrideTro.Properties.HardResource.bc + " " + global::PrideTro.Properties.HardResource.single_channel,
                global::PrideTro.Properties.HardResource.mc + " " + global::PrideTro.Properties.HardResource.double_channel,
                global::PrideTro.Properties.HardResource.mc + " " + global::PrideTro.Properties.HardResource.single_channel,
                global::PrideTro.Properties.HardResource.security_KLM,
                global::PrideTro.Properties.HardResource.security_KLMs,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + global::PrideTro.Properties.HardResource.COM,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + " " + global::PrideTro.Properties.HardResource.COM,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + global::PrideTro.Properties.HardResource.NC,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + " " + global::PrideTro.Properties.HardResource.NC,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + global::PrideTro.Properties.HardResource.NO,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.double_channel + " " + global::PrideTro.Properties.HardResource.NO,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.single_channel + global::PrideTro.Properties.HardResource.NC,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.single_channel + " " + global::PrideTro.Properties.HardResource.NC,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.single_channel + global::PrideTro.Properties.HardResource.NO,
                global::PrideTro.Properties.HardResource.sw + " " + global::PrideTro.Properties.HardResource.single_channel + " " + global::PrideTro.Properties.HardResource.NO,
                global::PrideTro.Properties.HardResource.e_stop + " " + global::PrideTro.Properties.HardResource.double_channel,
                global::PrideTro.Properties.HardResource.e_stop + " " + global::PrideTro.Properties.HardResource.single_channel,
                global::PrideTro.Properties.HardResource.fourwire
            };
            return txtstrings;
        }

        #endregion

        /// <summary>
        /// Only left releases reach the model; right releases are handled through
        /// PrideTro_MouseClick.
        /// </summary>
        private void PrideTro_MouseUp(object sender, MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                PointF pointF = ScreenToPhysics(new PointF(e.X, e.Y));
                m_graphic.MouseUp(pointF);
            }
        }

        /// <summary>
        /// Clicking any item in contextMenuStrip1 replaces the main module; tsmiReplace is its only
        /// item. The model changes first, then the event reports SrcModule and TgtModule as they
        /// stand afterwards.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Replace main module
            m_graphic.ReplaceMainModule();
            HardChangeEventArgs arg = new HardChangeEventArgs
            {
                srcModule = SrcModule,
                hardChangeType = HardChangeType.RplMainModule,
                tarMoule = TgtModule
            };
            HardChangeEvent?.Invoke(this, arg);

            Invalidate();
        }

        /// <summary>
        /// Builds right-click menus after MouseDown has selected; run mode shows nothing. Without
        /// an element, an MC12 or MC20 module clicked left of the main module's right edge gets the
        /// replace menu, enabled only when there are no expansion modules. EX_EN or EX_IO modules
        /// get a menu holding only delete. With an element selected, the element menu opens.
        /// </summary>
        private void PrideTro_MouseClick(object sender, MouseEventArgs e)
        {
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                return;
            }

            // Main modules are recognized here by ModuleType; MouseMove uses IsMainModule and
            // DeleteSelectedItem uses GraphName.
            bool isMainModule = SrcModule != null
                && (SrcModule.ModuleType == ModuleType.TYPE_MC12
                    || SrcModule.ModuleType == ModuleType.TYPE_MC20);

            bool isExpandModule = SrcModule != null
                && (SrcModule.ModuleType == ModuleType.TYPE_EX_EN
                    || SrcModule.ModuleType == ModuleType.TYPE_EX_IO);

            if (e.Button == MouseButtons.Right)
            {
                if (SrcElement == null)
                {
                    if (isMainModule)
                    {
                        PointF mousePoint = ScreenToPhysics(e.Location);
                        if (mousePoint.X < m_graphic.MainModule.Right)
                        {
                            System.Drawing.Point screenPoint = this.PointToScreen(e.Location);
                            tsmiReplace.Enabled = (m_graphic.ExModuleCount == 0);
                            contextMenuStrip1.Show(screenPoint);
                        }
                    }
                    else if (isExpandModule)
                    {
                        System.Drawing.Point screenPoint = this.PointToScreen(e.Location);
                        DevElementConMenuStrip.Items.Clear();
                        DevElementConMenuStrip.Items.Add(_deleteMenuItem);
                        DevElementConMenuStrip.Show(screenPoint);
                    }
                }
                else
                {
                    PointF physicsPoint = ScreenToPhysics(e.Location);
                    System.Drawing.Point screenPoint = this.PointToScreen(e.Location);
                    ShowElementContextMenu(screenPoint, physicsPoint);
                }
            }
        }

        #endregion

        #region Context Menu for Element

        /// <summary>
        /// Rebuilds the element menu each time: jump entries from GetUsageList first, then the
        /// shared delete item. Exactly two usages give two entries labelled ossd1 and ossd2; any
        /// other non-zero count gives one entry built from the first usage only.
        /// </summary>
        private void ShowElementContextMenu(System.Drawing.Point screenPoint, PointF physicsPoint)
        {
            DevElementConMenuStrip.Items.Clear();

            List<string> usageList = GetUsageList(physicsPoint);

            if (usageList.Count > 0)
            {
                if (usageList.Count == 2)
                {
                    for (int i = 0; i < usageList.Count; i++)
                    {
                        ToolStripMenuItem subItem = new ToolStripMenuItem(
                            "ossd" + (i + 1).ToString() + " " + global::PrideTro.Properties.HardResource.jumpto);
                        AppendLocationSubMenu_ioGraph(0, usageList[i], subItem);
                        DevElementConMenuStrip.Items.Add(subItem);
                    }
                }
                else
                {
                    ToolStripMenuItem subItem = new ToolStripMenuItem(
                        global::PrideTro.Properties.HardResource.jumpto);
                    AppendLocationSubMenu_ioGraph(0, usageList[0], subItem);
                    DevElementConMenuStrip.Items.Add(subItem);
                }
            }

            DevElementConMenuStrip.Items.Add(_deleteMenuItem);
            DevElementConMenuStrip.Show(screenPoint);
        }

        /// <summary>
        /// Returns no usages when ShouldSkipJump says so; otherwise it looks up the selected
        /// element's node texts in logic unit "0".
        /// </summary>
        private List<string> GetUsageList(PointF physicsPoint)
        {
            if (ShouldSkipJump())
            {
                return new List<string>();
            }

            string lgcUnitIdx = "0";
            List<string> nodeTextList = BuildNodeTextList(physicsPoint);
            return GetUsagesFromNodes(nodeTextList, lgcUnitIdx);
        }

        /// <summary>
        /// No jumps without a selected module and element, on EN0000 modules, or for elements whose
        /// GraphName contains 编码器 or KLM. A null GraphName counts as empty.
        /// </summary>
        private bool ShouldSkipJump()
        {
            if (SrcModule == null || SrcElement == null)
            {
                return true;
            }

            if (SrcModule.GraphName == "EN0000")
            {
                return true;
            }

            string graphName = SrcElement.GraphName ?? "";
            if (graphName.Contains("编码器") || graphName.Contains("KLM"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the names under which the element's pins are looked up in logic. A single ReName
        /// yields one node with the whole PinInfo. KS06 and SMT yield one node per ReName, paired
        /// with the pin at the same position, so PinInfo must parse to at least that many pins.
        /// Other elements yield only the node for the pin under the cursor, or none when that pin
        /// is not in PinInfo or lies beyond ReName.
        /// </summary>
        private List<string> BuildNodeTextList(PointF physicsPoint)
        {
            List<string> nodeTextList = new List<string>();

            if (SrcElement.ReName.Length == 1)
            {
                nodeTextList.Add(BuildNodeText(SrcElement.ReName[0], SrcModule.ModuleName, SrcElement.PinInfo));
            }
            else if (SrcElement.GraphName == "KS06" || SrcElement.GraphName == "SMT")
            {
                string[] pinNames = ParsePinInfo(SrcElement.PinInfo);
                for (int i = 0; i < SrcElement.ReName.Length; i++)
                {
                    nodeTextList.Add(BuildNodeText(SrcElement.ReName[i], SrcModule.ModuleName, pinNames[i]));
                }
            }
            else
            {
                Pin pin = m_graphic.SrcModule.GetPinHovered(physicsPoint);
                string[] pinNames = ParsePinInfo(SrcElement.PinInfo);
                int index = Array.IndexOf(pinNames, pin.Name);
                if (index >= 0 && index < SrcElement.ReName.Length)
                {
                    nodeTextList.Add(BuildNodeText(SrcElement.ReName[index], SrcModule.ModuleName, pin.Name));
                }
            }

            return nodeTextList;
        }

        /// <summary>
        /// Joins with dots and drops spaces from the pin part only: "A", "M1" and "I 3" give
        /// "A.M1.I3".
        /// </summary>
        private string BuildNodeText(string reName, string moduleName, string pinName)
        {
            return reName + "." + moduleName + "." + pinName.Replace(" ", "");
        }

        private string[] ParsePinInfo(string pinInfo)
        {
            string[] pinNames = pinInfo.Split(new[] { 'I' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < pinNames.Length; i++)
            {
                pinNames[i] = "I" + pinNames[i];
            }
            return pinNames;
        }

        /// <summary>
        /// ioType is 0 when the element's PinType is 0 and 1 otherwise. Null or empty answers are
        /// dropped, so the result may hold fewer entries than nodeTextList.
        /// </summary>
        private List<string> GetUsagesFromNodes(List<string> nodeTextList, string lgcUnitIdx)
        {
            List<string> usageList = new List<string>();
            int ioType = ((int)SrcElement.PinType == 0) ? 0 : 1;

            foreach (string nodeText in nodeTextList)
            {
                string usage = _getGraphUsages(lgcUnitIdx, nodeText, ioType);
                if (!string.IsNullOrEmpty(usage))
                {
                    usageList.Add(usage);
                }
            }

            return usageList;
        }

        /// <summary>
        /// Puts focus back on the canvas and deletes the current selection through the same path as
        /// the Delete key.
        /// </summary>
        private void OnDeleteMenuItemClicked(object sender, EventArgs e)
        {
            Focus();
            DeleteSelectedItem();
        }

        #endregion

        #region Keyboard Support

        /// <summary>
        /// Outside edit mode, or during simulation, every key is swallowed. Delete removes the
        /// selection only while the canvas has focus, and every key is marked handled.
        /// </summary>
        private void PrideTro_KeyDown(object sender, KeyEventArgs e)
        {
            if (BGGraph.s_mode != GraphMode.MODE_EDIT || BGGraph.s_bSimulationMode)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Delete && Focused)
            {
                DeleteSelectedItem();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Deletes the selected element if there is one, otherwise the selected module. Event data
        /// is read from the selection before the model removes it.
        /// </summary>
        public void DeleteSelectedItem()
        {
            if (m_graphic.SrcElement != null)
            {
                HardChangeEventArgs arg = new HardChangeEventArgs();
                arg.srcModule = m_graphic.SrcModule;
                arg.element = m_graphic.SrcElement;
                arg.srcModulePinIDs = new int[m_graphic.SrcElement.ArrPinId.Length];
                arg.srcModulePins = m_graphic.SrcModule.GetRelatedPins(m_graphic.SrcElement.ArrPinId);
                Array.Copy(m_graphic.SrcElement.ArrPinId, arg.srcModulePinIDs, m_graphic.SrcElement.ArrPinId.Length);
                arg.hardChangeType = HardChangeType.DelElement;

                m_graphic.RemoveElement();
                HardChangeEvent?.Invoke(this, arg);

                Invalidate();
            }
            else if (m_graphic.SrcModule != null)
            {
                // MC12 and MC20 modules, matched by GraphName, cannot be deleted.
                if (m_graphic.SrcModule.GraphName == "MC12" || m_graphic.SrcModule.GraphName == "MC20")
                {
                    return;
                }

                DevModule module = m_graphic.SrcModule;

                m_graphic.RemoveModule();
                HardChangeEventArgs arg = new HardChangeEventArgs();
                arg.srcModule = module;
                arg.hardChangeType = HardChangeType.DelModule;
                // Asked after removal with the removed module's order number, so it lists the
                // modules that followed it.
                arg.OrderNumChangedModules = m_graphic.GetModulesAfter(module.TotalOrderNum);
                HardChangeEvent?.Invoke(this, arg);

                // Width before the deletion: the remaining model width plus the removed module's
                // width, scaled and truncated, plus 20 and the module interval. 900 plus 100 gives
                // 800, then 822; a client narrower than 822 gets mode 1 with the module's scaled
                // left edge minus 2 and width plus 2.
                float moduleWidth = (int)PhysicsDistanceToScreenDistance(m_graphic.TotalWidth + module.Width);
                moduleWidth = moduleWidth + 20 + GetModuleInterval();

                if (moduleWidth > ClientSize.Width)
                {
                    float moduleLeft = PhysicsDistanceToScreenDistance(module.Left) - GetModuleInterval();
                    float width = PhysicsDistanceToScreenDistance(module.Width) + GetModuleInterval();

                    GraphicSizeChangedEventArgs graphicEvent = new GraphicSizeChangedEventArgs();
                    graphicEvent.mode = 1;
                    graphicEvent.graphicSize = (int)moduleWidth;
                    graphicEvent.clientSize = ClientSize.Width;
                    graphicEvent.left = (int)moduleLeft;
                    graphicEvent.width = (int)width;
                    GraphicsSizeChangedEvent?.Invoke(this, graphicEvent);
                }

                Invalidate();
            }
        }

        #endregion

        #region Handler Registration

        /// <summary>
        /// Registration setters; each call replaces the previous handler.
        /// </summary>
        public void SetGraphUsagesHandler(GraphUsagesDelegate handler)
        {
            _getGraphUsages = handler;
        }

        public void SetPageNameHandler(GetPageNameDelegate handler)
        {
            _getPageName = handler;
        }

        public void SetFromHardToLogicJumpPageHandler(JumpPageAndChangeColorDelegate handler)
        {
            _jumpPage = handler;
        }

        #endregion

        #region Location Submenu

        /// <summary>
        /// Parses a usage string of '-'-separated page#rest entries and groups them by page under
        /// item1, skipping entries without '#'. The first entry of a page creates a sub-item named
        /// from the page, titled through _getPageName and tagged "lgcUnitIdx#entry". Later entries
        /// for that page append "#rest" to the tag. For lgcUnitIdx 0 and "P1#a-P1#b-P2#c" this
        /// gives P1 tagged "0#P1#a#b" and P2 tagged "0#P2#c".
        /// </summary>
        public void AppendLocationSubMenu_ioGraph(int lgcUnitIdx, string usages, ToolStripMenuItem item1)
        {
            string[] usageEntries = usages.Split('-');
            if (usageEntries.Length == 0)
            {
                return;
            }

            for (int i = 0; i < usageEntries.Length; ++i)
            {
                int firstMarkIdx = usageEntries[i].IndexOf('#');
                if (firstMarkIdx < 0)
                {
                    continue;
                }

                string pageName = usageEntries[i].Substring(0, firstMarkIdx);
                string curItem1Name = "tsmiJumpItemPageFrmMain" + pageName;
                int existingSubItemIdx = item1.DropDownItems.IndexOfKey(curItem1Name);
                // The page title is fetched for every entry, including those merged into an
                // existing item.
                string pageTitle = _getPageName(lgcUnitIdx, pageName);

                if (existingSubItemIdx >= 0)
                {
                    ToolStripItem existingItem = item1.DropDownItems[existingSubItemIdx];
                    // Tag is an object; += concatenates its string form with the remainder of the
                    // entry.
                    existingItem.Tag += "#" + usageEntries[i].Substring(firstMarkIdx + 1,
                        usageEntries[i].Length - firstMarkIdx - 1);
                }
                else
                {
                    ToolStripMenuItem subItem = new ToolStripMenuItem();
                    subItem.Name = curItem1Name;
                    subItem.Text = pageTitle;
                    subItem.Tag = lgcUnitIdx.ToString() + "#" + usageEntries[i];
                    subItem.Click += new System.EventHandler(tsmi_PageToJmp_MemuItem_Clicked);
                    item1.DropDownItems.Add(subItem);
                }
            }
        }

        /// <summary>
        /// Passes the accumulated tag string to the jump handler; an item without a tag does
        /// nothing.
        /// </summary>
        private void tsmi_PageToJmp_MemuItem_Clicked(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }

            string subPara = (sender as ToolStripMenuItem).Tag.ToString();
            _jumpPage(subPara);
        }

        #endregion

        #region Four-Wire Test Output

        /// <summary>
        /// Collects the test-output pin IDs of every element in the selected module whose name is
        /// the four-wire type. An ID shared by two such elements appears twice.
        /// </summary>
        public List<int> GetFourWireTestoutId()
        {
            List<int> fourWireTestoutId = new List<int>();
            for (int i = 0; i < SrcModule.DevElements.Count; i++)
            {
                if (SrcModule.DevElements[i].Name == global::PrideTro.Properties.HardResource.fourwire)
                {
                    for (int j = 0; j < SrcModule.DevElements[i].ArrTstOutPinId.Length; j++)
                    {
                        fourWireTestoutId.Add(SrcModule.DevElements[i].ArrTstOutPinId[j]);
                    }
                }
            }
            return fourWireTestoutId;
        }

        /// <summary>
        /// Checks the selected module's fixed test-output pin positions: MC12 0 to 3, MC20 26 to
        /// 29, EX_IO 8 and 9. It lists SubId + 1 for each pin carrying at least one element that is
        /// not the four-wire type. The break lists each pin at most once, pins with no elements are
        /// skipped, and other module types give an empty list.
        /// </summary>
        public List<int> GetNoFourWireTestoutId()
        {
            List<int> noFourWireTestoutId = new List<int>();

            if (SrcModule.ModuleType == ModuleType.TYPE_MC12)
            {
                for (int i = 0; i < 4; i++)
                {
                    var testOutputPin = SrcModule.Pins[i] as TestOutputPin;
                    for (int j = 0; j < testOutputPin.ElementList.Count; j++)
                    {
                        if (testOutputPin.ElementList[j].Name != global::PrideTro.Properties.HardResource.fourwire)
                        {
                            noFourWireTestoutId.Add(SrcModule.Pins[i].SubId + 1);
                            break;
                        }
                    }
                }
            }
            else if (SrcModule.ModuleType == ModuleType.TYPE_MC20)
            {
                for (int i = 26; i < 30; i++)
                {
                    var testOutputPin = SrcModule.Pins[i] as TestOutputPin;
                    for (int j = 0; j < testOutputPin.ElementList.Count; j++)
                    {
                        if (testOutputPin.ElementList[j].Name != global::PrideTro.Properties.HardResource.fourwire)
                        {
                            noFourWireTestoutId.Add(SrcModule.Pins[i].SubId + 1);
                            break;
                        }
                    }
                }
            }
            else if (SrcModule.ModuleType == ModuleType.TYPE_EX_IO)
            {
                for (int i = 8; i < 10; i++)
                {
                    var testOutputPin = SrcModule.Pins[i] as TestOutputPin;
                    for (int j = 0; j < testOutputPin.ElementList.Count; j++)
                    {
                        if (testOutputPin.ElementList[j].Name != global::PrideTro.Properties.HardResource.fourwire)
                        {
                            noFourWireTestoutId.Add(SrcModule.Pins[i].SubId + 1);
                            break;
                        }
                    }
                }
            }

            return noFourWireTestoutId;
        }

        #endregion

        #region Localization

        /// <summary>
        /// Applies resources to contextMenuStrip1 and its items, then sets tsmiReplace from
        /// HardResource so that string replaces the resource text.
        /// </summary>
        public void AppLang(System.ComponentModel.ComponentResourceManager resources)
        {
            AppLang(this.contextMenuStrip1, resources);
            tsmiReplace.Text = global::PrideTro.Properties.HardResource.replaceMainMdl;
        }

        /// <summary>
        /// Separators are skipped; every other item is looked up in the resources by its Name.
        /// </summary>
        public void AppLang(ContextMenuStrip ctxtMenuStrip, System.ComponentModel.ComponentResourceManager resources)
        {
            resources.ApplyResources(ctxtMenuStrip, ctxtMenuStrip.Name);
            foreach (ToolStripItem item in ctxtMenuStrip.Items)
            {
                if (item is ToolStripSeparator)
                {
                    continue;
                }
                resources.ApplyResources(item, item.Name);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created components; contextMenuStrip1 and DevElementConMenuStrip are registered
        /// with components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiReplace;
        private System.Windows.Forms.ContextMenuStrip DevElementConMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem JumPage;
        private System.Windows.Forms.ToolStripMenuItem delete;

        /// <summary>
        /// Builds the two context menus. The delete and JumPage items placed in
        /// DevElementConMenuStrip here are cleared whenever that menu is rebuilt before being
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PrideTro));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.DevElementConMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delete = new System.Windows.Forms.ToolStripMenuItem();
            this.JumPage = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.DevElementConMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReplace});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // tsmiReplace
            // 
            this.tsmiReplace.Name = "tsmiReplace";
            resources.ApplyResources(this.tsmiReplace, "tsmiReplace");
            // 
            // DevElementConMenuStrip
            // 
            this.DevElementConMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.DevElementConMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delete,
            this.JumPage});
            this.DevElementConMenuStrip.Name = "DevElementConMenuStrip";
            resources.ApplyResources(this.DevElementConMenuStrip, "DevElementConMenuStrip");
            // 
            // delete
            // 
            this.delete.Name = "delete";
            resources.ApplyResources(this.delete, "delete");
            // 
            // JumPage
            // 
            this.JumPage.Name = "JumPage";
            resources.ApplyResources(this.JumPage, "JumPage");
            // 
            // PrideTro
            // 
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PrideTro_MouseClick);
            this.contextMenuStrip1.ResumeLayout(false);
            this.DevElementConMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
