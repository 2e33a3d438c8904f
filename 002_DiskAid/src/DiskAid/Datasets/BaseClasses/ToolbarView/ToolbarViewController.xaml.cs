/*
 * Builds a page of toolbar buttons, each labelled from a localization key and wired to a command
 * looked up by name in MainWindowController.ActionCommands. The Add/Insert methods all follow the
 * same path. They create the element with the current image size and register it in _Buttons under
 * its key, then place it in _ButtonsContainer, either appended or at a given index. The dictionary
 * is shared with the ButtonsImageSize setter, which resizes every registered element, and with
 * GetToolbarViewElement, which looks elements up by key.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Datasets.BaseClasses.ToolbarView
{
	/// <summary>
	///	<para>This class provides a ready-to-use "toolbar button", or small button area
	///	with an image and a text, for more IDevice-specific actions.</para>
	///
	///	<para>Each button needs to be assigned to a command name related to an action
	///	that's defined in MainWindowController...</para>
	/// </summary>
	public partial class ToolbarViewController : Page
	{
        /// <summary>
        /// Square size for every button image; new buttons take the current value when created, and
        /// setting it later resizes all buttons already registered.
        /// </summary>
        public double ButtonsImageSize
        {
            get
            {
                return _ButtonsImageSize;
            }

            set
            {
                // Values of 1 or less fall back to 32, so 0.5 or -10 gives 32 while 48 stays 48.
                _ButtonsImageSize   = value <= 1 ? 32 : value;

                foreach(KeyValuePair<string, ToolbarViewElement> item in _Buttons)
                {
                    item.Value.ImageWidth   = _ButtonsImageSize;
                    item.Value.ImageHeight  = _ButtonsImageSize;
                }
            }
        }

        /// <summary>
        /// Appends a plain button at the end of the container; the label shown is the localized
        /// text, but the element is stored under the unlocalized key.
        /// </summary>
        public ToolbarViewButton AddButton(string labelL10NKey, string imageNamed, string mainWindowCommandName)
        {
            ToolbarViewButton   toolbarViewButton   = new ToolbarViewButton {
                Label       = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed  = imageNamed,
                ImageWidth  = _ButtonsImageSize,
                ImageHeight = _ButtonsImageSize,
                Command     = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName]
            };

            // Dictionary.Add throws ArgumentException if the key is already registered, so each
            // label key can be used only once per toolbar. It runs before the container is
            // touched, so a duplicate never reaches the visible toolbar.
            _Buttons.Add(labelL10NKey, toolbarViewButton);

            _ButtonsContainer.Children.Add(toolbarViewButton);

            return toolbarViewButton;
        }

        /// <summary>
        /// Same as AddButton, but index is the position among the container's existing children: 0
        /// puts the button first, and an index equal to the child count appends it.
        /// </summary>
        public ToolbarViewButton InsertButton(string labelL10NKey, string imageNamed, string mainWindowCommandName, int index)
        {
            ToolbarViewButton   toolbarViewButton   = new ToolbarViewButton {
                Label       = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed  = imageNamed,
                ImageWidth  = _ButtonsImageSize,
                ImageHeight = _ButtonsImageSize,
                Command     = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName]
            };

            _Buttons.Add(labelL10NKey, toolbarViewButton);

            _ButtonsContainer.Children.Insert(index, toolbarViewButton);

            return toolbarViewButton;
        }

        /// <summary>
        /// Menu button whose drop-down is filled by moving the items out of the given Menu, which
        /// is left empty.
        /// </summary>
        public ToolbarViewMenuButton AddMenuButton(string labelL10NKey, string imageNamed, string mainWindowCommandName, System.Windows.Controls.Menu menu)
        {
            ToolbarViewMenuButton   toolbarViewMenuButton   = new ToolbarViewMenuButton {
                Label       = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed  = imageNamed,
                ImageWidth  = _ButtonsImageSize,
                ImageHeight = _ButtonsImageSize,
                Command     = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName],
                Menu        = menu
            };

            _Buttons.Add(labelL10NKey, toolbarViewMenuButton);

            _ButtonsContainer.Children.Add(toolbarViewMenuButton);

            return toolbarViewMenuButton;
        }

        /// <summary>
        /// Inserting form of the Menu overload; index works as in InsertButton.
        /// </summary>
        public ToolbarViewMenuButton InsertMenuButton(string labelL10NKey, string imageNamed, string mainWindowCommandName, System.Windows.Controls.Menu menu, int index)
        {
            ToolbarViewMenuButton   toolbarViewMenuButton   = new ToolbarViewMenuButton {
                Label       = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed  = imageNamed,
                ImageWidth  = _ButtonsImageSize,
                ImageHeight = _ButtonsImageSize,
                Command     = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName],
                Menu        = menu
            };

            _Buttons.Add(labelL10NKey, toolbarViewMenuButton);

            _ButtonsContainer.Children.Insert(index, toolbarViewMenuButton);

            return toolbarViewMenuButton;
        }

        /// <summary>
        /// Menu button whose drop-down is filled from the listed items, which must not already have
        /// a parent.
        /// </summary>
        public ToolbarViewMenuButton AddMenuButton(string labelL10NKey, string imageNamed, string mainWindowCommandName, List<System.Windows.Controls.MenuItem> menuElements)
        {
            ToolbarViewMenuButton   toolbarViewMenuButton   = new ToolbarViewMenuButton {
                Label           = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed      = imageNamed,
                ImageWidth      = _ButtonsImageSize,
                ImageHeight     = _ButtonsImageSize,
                Command         = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName],
                MenuElements    = menuElements
            };

            _Buttons.Add(labelL10NKey, toolbarViewMenuButton);

            _ButtonsContainer.Children.Add(toolbarViewMenuButton);

            return toolbarViewMenuButton;
        }

        /// <summary>
        /// Inserting form of the list overload; index works as in InsertButton.
        /// </summary>
        public ToolbarViewMenuButton InsertMenuButton(string labelL10NKey, string imageNamed, string mainWindowCommandName, List<System.Windows.Controls.MenuItem> menuElements, int index)
        {
            ToolbarViewMenuButton   toolbarViewMenuButton   = new ToolbarViewMenuButton {
                Label           = NORSANEX.Helpers.L10N.Localize(labelL10NKey),
                ImageNamed      = imageNamed,
                ImageWidth      = _ButtonsImageSize,
                ImageHeight     = _ButtonsImageSize,
                Command         = DiskAid.MainWindow.MainWindowController.ActionCommands[mainWindowCommandName],
                MenuElements    = menuElements
            };

            _Buttons.Add(labelL10NKey, toolbarViewMenuButton);

            _ButtonsContainer.Children.Insert(index, toolbarViewMenuButton);

            return toolbarViewMenuButton;
        }

        /// <summary>
        /// Lookup uses the same unlocalized key passed when the element was added, not the
        /// displayed text.
        /// </summary>
        public ToolbarViewElement GetToolbarViewElement(string labelL10NKey)
        {
            if(!_Buttons.ContainsKey(labelL10NKey))
            {
                NORSANEX.Debugging.Obbevik.Error("Could not found with labelL10NKey = '" + labelL10NKey + "'");

                // An unknown key is logged and yields null rather than throwing, so callers must
                // check the result.
                return null;
            }

            return _Buttons[labelL10NKey];
        }

        public ToolbarViewController()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Holds every element created by this page, keyed by label localization key; the image
        /// size setter walks this collection.
        /// </summary>
        Dictionary<string, ToolbarViewElement>    _Buttons                = new Dictionary<string, ToolbarViewElement>();
        double                  _ButtonsImageSize       = 32;
    }
}
