/*
 * Lets the user add, rename and remove client groups, editing the group-to-clients dictionary held
 * by the Preference singleton directly, with no copy in between. The constructor wires the button
 * and selection events, attaches the name validator, then fills the list box with one
 * GroupNameItem per dictionary key. Selecting a row stores its index in _currentIndex and copies
 * its name into the text box; rename and remove then act on that stored index.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using MPlayer.Options;
using MPlayer.Typeref;
using MPlayer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Presentation = MPlayer.Properties.Resources;

namespace MPlayer.Forms
{
    public partial class GroupEditForm : OfficeForm
    {
        /// <summary>
        /// Holds the same dictionary object as Preference.Clients, so every change here is also
        /// what GroupValidator sees when it checks for duplicate names.
        /// </summary>
        private Dictionary<string, List<Client>> _clients;
        private SuperValidator superValidator;
        private Highlighter highlighter;
        private ErrorProvider errorProvider;
        private GroupValidator groupValidator;
        /// <summary>
        /// -1 means no group is chosen. It is set only by groupIndexChanged and reset by
        /// removeGroup, and rename and remove check its range before use.
        /// </summary>
        private int _currentIndex = -1;

        public GroupEditForm()
        {
            InitializeComponent();
            InitializeControl();
            InitializeLocale();

            _clients = Singleton<Preference>.Instance.Clients;
            refreshGroups();
        }

        private void InitializeControl()
        {
            this.btnAdd.Click += (s, e) => { this.addGroup(); };
            this.btnRename.Click += (s, e) => { this.renameGroup(); };
            this.btnRemove.Click += (s, e) => { this.removeGroup(); };

            this.groupValidator = new GroupValidator
            {
                ErrorMessage = "Group name is empty or already exists.",
                HighlightColor = eHighlightColor.Red
            };

            this.highlighter = new Highlighter()
            {
                ContainerControl = this,
                FocusHighlightColor = eHighlightColor.Blue
            };
            this.errorProvider = new ErrorProvider() { ContainerControl = this };
            errorProvider.SetIconAlignment(this.tbGroupName, ErrorIconAlignment.BottomLeft);

            // Besides the explicit Validate calls in add and rename, this also validates the text
            // box when that control fires its Validating event.
            this.superValidator = new SuperValidator()
            {
                ContainerControl = this,
                ValidationType = eValidationType.ValidatingEventPerControl,
                Highlighter = highlighter,
                ErrorProvider = errorProvider,
            };

            this.superValidator.SetValidator1(this.tbGroupName, this.groupValidator);

            this.lsbGroup.SelectedIndexChanged += (s, e) => { this.groupIndexChanged(); };
        }

        private void InitializeLocale()
        {
            this.Text = Presentation.DLG_GroupEdit_Title;
            this.btnAdd.Text = Presentation.DLG_GroupEdit_Add;
            this.btnRename.Text = Presentation.DLG_GroupEdit_Rename;
            this.btnRemove.Text = Presentation.DLG_GroupEdit_Remove;
            btnClose.Text = Presentation.BTN_Close;
        }

        private void refreshGroups()
        {
            this.lsbGroup.Items.Clear();
            // Rows appear in the order the dictionary enumerates its keys.
            foreach(string group in _clients.Keys)
            {
                GroupNameItem item = new GroupNameItem(group);
                this.lsbGroup.Items.Add(item);
            }
        }

        private void addGroup()
        {
            string group = this.tbGroupName.Text;

            // Dictionary.Add throws on a duplicate key, so the add goes ahead only after
            // GroupValidator has rejected existing names.
            if (superValidator.Validate() && (!string.IsNullOrEmpty(group)))
            {
                _clients.Add(group, new List<Client>());

                GroupNameItem item = new GroupNameItem(group);
                this.lsbGroup.Items.Add(item);
                // Selecting the new row raises SelectedIndexChanged, so groupIndexChanged records
                // its index and puts the name back into the text box.
                this.lsbGroup.SelectedItem = item;
            }
        }

        private void renameGroup()
        {
            if (superValidator.Validate())
            {
                if ((_currentIndex < 0) || (_currentIndex >= this.lsbGroup.Items.Count)) { return; }

                if (this.lsbGroup.Items[_currentIndex] is GroupNameItem group)
                {
                    var oldGroupName = group.Text;
                    var newGroupName = this.tbGroupName.Text;

                    // The same List instance is moved under the new key, so the group's clients
                    // carry over unchanged.
                    if (_clients.ContainsKey(oldGroupName))
                    {
                        var clients = _clients[oldGroupName];

                        _clients.Remove(oldGroupName);
                        _clients.Add(newGroupName, clients);
                        group.Text = newGroupName;
                        // Only the item's Text changed, so the list is repainted rather than
                        // rebuilt.
                        this.lsbGroup.Invalidate();
                    }
                }
            }
        }

        private void removeGroup()
        {
            if ((_currentIndex >= 0) && (_currentIndex < this.lsbGroup.Items.Count))
            {
                if (this.lsbGroup.Items[_currentIndex] is GroupNameItem group)
                {
                    DialogResult result =
                    MessageBoxEx.Show(this, Presentation.DLG_GroupEdit_MSG_Remove,
                        Presentation.MSG_Caption_Warning, MessageBoxButtons.YesNo);

                    var oldGroupName = group.Text;

                    // Any answer other than Yes leaves both the dictionary and the list untouched.
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }

                    _clients.Remove(oldGroupName);
                    this.lsbGroup.Items.Remove(group);
                    // Clearing the index stops a later rename or remove from acting on whichever
                    // row has moved into the removed row's slot.
                    _currentIndex = -1;
                }
            }
        }

        private void groupIndexChanged()
        {
            var currentIndex = lsbGroup.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected. In that case the previous
            // _currentIndex is kept.
            if ((currentIndex < 0) || (currentIndex >= this.lsbGroup.Items.Count)) { return; }

            _currentIndex = currentIndex;
            if(this.lsbGroup.Items[_currentIndex] is GroupNameItem group)
            {
                this.tbGroupName.Text = group.Text;
                this.tbGroupName.Focus();
                // Selecting all the text lets typing replace the name outright when renaming.
                this.tbGroupName.SelectAll();
            }
        }
    }

    /// <summary>
    /// Passes only when the base required-field check passes and the control is a TextBox whose
    /// text is not already a key in Preference.Clients. For example, with groups "A" and "B",
    /// typing "A" fails and "C" passes.
    /// </summary>
    public class GroupValidator : RequiredFieldValidator
    {
        public override bool Validate(Control input)
        {
            if (base.Validate(input))
            {
                if (input is TextBox control)
                {
                    return !Singleton<Preference>.Instance.Clients.ContainsKey(control.Text);
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Its Text is the group name, which also serves as the dictionary key that rename and remove
    /// look up.
    /// </summary>
    public class GroupNameItem : ListBoxItem
    {
        public GroupNameItem(string name)
        {
            this.Text = name;
        }
    }
}
