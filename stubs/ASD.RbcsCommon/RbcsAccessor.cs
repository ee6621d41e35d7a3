// Stands in for the detailing SDK's accessor (ASD.RbcsCommon.RbcsAccessor): it runs the host's commands on one
// connection type (create, modify, generate, copy, update, match properties, hide, define new defaults) and binds
// the dialog's controls to the connection's parameters by slot number: a control shows its parameter's value and
// writes an edited value back, refusing one below the parameter's lower bound with a message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ASD.RbcsCommon.Model;
using ASD.RbcsCommon.RBCSParts;

namespace ASD.RbcsCommon
{
    public class RbcsAccessor
    {
        private RbcsStructure Structure;
        private readonly Dictionary<Control, int> Bindings = new Dictionary<Control, int>();
        private bool Filling;
        private bool IsNew;

        public RbcsAccessor(RbcsStructure Connection)
        {
            Structure = Connection;
            Structure.InitParameters();
        }

        public RbcsStructure Connection { get { return Structure; } }

        public void SetControl(Control Ctrl, int Slot)
        {
            Bindings[Ctrl] = Slot;
            RbcsParameter P = Structure[Slot];
            if (P == null) return;
            ComboBox Combo = Ctrl as ComboBox;
            if (Combo != null && Combo.Items.Count == 0)
            {
                Combo.Items.AddRange(P.Options);
            }
            if (Ctrl is CheckBox)
            {
                ((CheckBox)Ctrl).CheckedChanged += (Sender, Args) => Store(Ctrl);
            }
            else if (Combo != null)
            {
                Combo.SelectedIndexChanged += (Sender, Args) => Store(Ctrl);
            }
            else
            {
                Ctrl.Validating += (Sender, Args) => { if (!Store(Ctrl)) Args.Cancel = true; };
            }
        }

        /// <summary>New connection: the user picks the two members, the defaults are set. False when the picking fails.</summary>
        public bool Create()
        {
            IsNew = true;
            if (!Structure.CommandLine(false) || !Structure.PreGenerate())
            {
                return false;
            }
            XElement Defaults = AsdModel.Current.Root.Elements("Defaults").FirstOrDefault(E => (string)E.Attribute("Name") == Structure.Name());
            Structure.SetDefaultParameters();
            if (Defaults != null)
            {
                Structure.Parameters.Read(Defaults);
            }
            Structure.SetExtraControls();
            Fill();
            return true;
        }

        /// <summary>Existing connection: the picked connection's members and parameters are read.</summary>
        public bool Modify()
        {
            IsNew = false;
            if (!Structure.CommandLine(true) || RbcsCommon.ModifyCollection.Count == 0)
            {
                return false;
            }
            if (!Load(RbcsCommon.ModifyCollection[0]))
            {
                return false;
            }
            Structure.SetExtraControls();
            Fill();
            return true;
        }

        private bool Load(int Id)
        {
            Structure.ObjectID = Id;
            Structure.LoadParameters(Id);
            return Structure.PreGenerate();
        }

        /// <summary>Builds the connection's parts from the parameters and writes it into the model file.</summary>
        public void Generate()
        {
            if (IsNew)
            {
                Structure.ObjectID = AsdModel.Current.NewId();
            }
            Structure.Update(IsNew);
            Structure.Generate();
            Structure.SaveParameters(Structure.ObjectID);
            AsdModel.Current.Save();
            IsNew = false;
        }

        public void Terminate()
        {
            Bindings.Clear();
        }

        /// <summary>Copies the picked connection onto each further pair of picked members.</summary>
        public bool ConMCopy()
        {
            if (!Structure.CommandLine(true) || RbcsCommon.ModifyCollection.Count == 0) return false;
            XElement Source = AsdModel.Current.Connection(RbcsCommon.ModifyCollection[0]);
            if (Source == null) return false;
            bool Done = false;
            while (ASDCommand.Picks.Count >= 2 && Structure.CommandLine(false) && Structure.PreGenerate())
            {
                Structure.SetDefaultParameters();
                Structure.Parameters.Read(Source);
                IsNew = true;
                Generate();
                Done = true;
            }
            return Done;
        }

        /// <summary>Generates every connection of this type in the model again from its parameters.</summary>
        public bool ConUpdate()
        {
            foreach (int Id in AsdModel.Current.Root.Elements("Connection").Where(E => (string)E.Attribute("Name") == Structure.Name()).Select(E => (int)E.Attribute("Id")).ToList())
            {
                if (!Load(Id)) return false;
                IsNew = false;
                Generate();
            }
            return true;
        }

        /// <summary>Generates the picked connections again.</summary>
        public bool ConGenerate()
        {
            if (!Structure.CommandLine(true)) return false;
            foreach (int Id in RbcsCommon.ModifyCollection)
            {
                if (!Load(Id)) return false;
                IsNew = false;
                Generate();
            }
            return true;
        }

        /// <summary>Gives the picked connections the parameters of the first picked one.</summary>
        public void MatchPropCommand()
        {
            if (!Structure.CommandLine(true) || RbcsCommon.ModifyCollection.Count < 2) return;
            XElement Source = AsdModel.Current.Connection(RbcsCommon.ModifyCollection[0]);
            foreach (int Id in RbcsCommon.ModifyCollection.Cast<int>().Skip(1).ToList())
            {
                if (!Load(Id)) continue;
                Structure.Parameters.Read(Source);
                IsNew = false;
                Generate();
            }
        }

        /// <summary>Hides (or shows again) the parts the picked connections created.</summary>
        public void HideCommand()
        {
            if (!Structure.CommandLine(true)) return;
            foreach (int Id in RbcsCommon.ModifyCollection)
            {
                XElement Conn = AsdModel.Current.Connection(Id);
                bool Hide = (string)Conn.Attribute("Hidden") != "1";
                Conn.SetAttributeValue("Hidden", Hide ? (object)1 : null);
                foreach (XElement Part in AsdModel.Current.Root.Elements().Where(E => E.Name != "Connection" && (int?)E.Attribute("Connection") == Id && (string)E.Attribute("Base") != "1"))
                {
                    Part.SetAttributeValue("Hidden", Hide ? (object)1 : null);
                }
            }
            AsdModel.Current.Save();
        }

        /// <summary>The picked connection's parameters become the defaults of new connections of this type.</summary>
        public void DefNewCommand()
        {
            if (!Structure.CommandLine(true) || RbcsCommon.ModifyCollection.Count == 0) return;
            XElement Source = AsdModel.Current.Connection(RbcsCommon.ModifyCollection[0]);
            AsdModel.Current.Root.Elements("Defaults").Where(E => (string)E.Attribute("Name") == Structure.Name()).Remove();
            AsdModel.Current.Root.Add(new XElement("Defaults", new XAttribute("Name", Structure.Name()), Source.Elements("Parameter")));
            AsdModel.Current.Save();
        }

        /// <summary>The engine's bolt dialog: the bolt group's diameter chosen from the catalogue.</summary>
        public void CallBoltDialog(int Group)
        {
            RbcsBoltParameters Bolt = Structure.BoltParameters[Group];
            string Chosen = Choose("Bolt", Bolt.Diameter.Options, Bolt.Diameter.NumericValue.ToString(CultureInfo.InvariantCulture));
            if (Chosen != null)
            {
                Bolt.Diameter.NumericValue = double.Parse(Chosen, CultureInfo.InvariantCulture);
                Structure.ReCalcParameters();
                Fill();
            }
        }

        /// <summary>The engine's section dialog: lists the sections it knows.</summary>
        public void CallProfileSection()
        {
            Choose("Section", Section.Table.Keys.ToArray(), null);
        }

        private static string Choose(string Caption, string[] Items, string Current)
        {
            using (Form Dialog = new Form { Text = Caption, Width = 240, Height = 300, StartPosition = FormStartPosition.CenterParent })
            {
                ListBox List = new ListBox { Dock = DockStyle.Fill };
                List.Items.AddRange(Items);
                List.SelectedItem = Current;
                Button Ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                Dialog.Controls.Add(List);
                Dialog.Controls.Add(Ok);
                Dialog.AcceptButton = Ok;
                return Dialog.ShowDialog() == DialogResult.OK ? (string)List.SelectedItem : null;
            }
        }

        /// <summary>Shows every bound parameter's value and whether it may be edited.</summary>
        public void Fill()
        {
            Filling = true;
            try
            {
                foreach (KeyValuePair<Control, int> Binding in Bindings)
                {
                    RbcsParameter P = Structure[Binding.Value];
                    if (P == null) continue;
                    Control Ctrl = Binding.Key;
                    Ctrl.Enabled = P.Enabled;
                    if (Ctrl is CheckBox)
                    {
                        ((CheckBox)Ctrl).Checked = P.NumericValue != 0.0;
                    }
                    else if (Ctrl is ComboBox)
                    {
                        ComboBox Combo = (ComboBox)Ctrl;
                        int Index = Numeric(P) ? Combo.Items.IndexOf(Text(P.NumericValue)) : (P.TextValue != "" ? Combo.Items.IndexOf(P.TextValue) : (int)P.NumericValue);
                        if (Index < 0 && Numeric(P) && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = Text(P.NumericValue);
                        else Combo.SelectedIndex = Index < Combo.Items.Count ? Index : -1;
                    }
                    else if (Ctrl is NumericUpDown)
                    {
                        NumericUpDown Number = (NumericUpDown)Ctrl;
                        Number.Value = Math.Max(Number.Minimum, Math.Min(Number.Maximum, (decimal)P.NumericValue));
                    }
                    else
                    {
                        Ctrl.Text = P.Type == RbcsParameterType.PointZ ? string.Join("; ", P.ListValue.Select(Text)) : Text(P.NumericValue);
                    }
                }
            }
            finally
            {
                Filling = false;
            }
        }

        private static bool Numeric(RbcsParameter P)
        {
            return P.ComboType == RbcsParameterComboType.SetValue || P.ComboType == RbcsParameterComboType.setBoltClass;
        }

        private static string Text(double Value) { return Math.Round(Value, RbcsCommon.UniPrec).ToString(CultureInfo.CurrentCulture); }

        /// <summary>
        /// Writes the control's value into its parameter, the connection recalculates the values that follow and every
        /// control shows them; false (with the message shown) when the value is not a number or out of range.
        /// </summary>
        private bool Store(Control Ctrl)
        {
            if (Filling || !Bindings.ContainsKey(Ctrl)) return true;
            RbcsParameter P = Structure[Bindings[Ctrl]];
            if (P == null) return true;
            if (Ctrl is CheckBox)
            {
                P.NumericValue = ((CheckBox)Ctrl).Checked ? 1.0 : 0.0;
            }
            else if (Ctrl is ComboBox && !(Numeric(P) && ((ComboBox)Ctrl).SelectedIndex < 0))
            {
                ComboBox Combo = (ComboBox)Ctrl;
                if (Numeric(P)) P.NumericValue = double.Parse((string)Combo.SelectedItem, CultureInfo.InvariantCulture);
                else P.NumericValue = Combo.SelectedIndex;
            }
            else if (P.Type == RbcsParameterType.PointZ)
            {
                double[] Values;
                try
                {
                    Values = Ctrl.Text.Split(';').Where(S => S.Trim() != "").Select(S => double.Parse(S.Trim(), CultureInfo.CurrentCulture)).ToArray();
                }
                catch (FormatException)
                {
                    return Refuse(Ctrl, "The value must be a list of numbers separated by ';'.");
                }
                P.ListValue = Values;
                P.NumericValue = P.NumericValue;
            }
            else
            {
                double Value;
                if (!double.TryParse(Ctrl is NumericUpDown ? ((NumericUpDown)Ctrl).Value.ToString(CultureInfo.CurrentCulture) : Ctrl.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out Value))
                {
                    return Refuse(Ctrl, "The value must be a number.");
                }
                string Message = P.Check(Value);
                if (Message != null)
                {
                    return Refuse(Ctrl, Message);
                }
                P.NumericValue = Value;
            }
            Structure.ReCalcParameters();
            Fill();
            return true;
        }

        private bool Refuse(Control Ctrl, string Message)
        {
            if (Ctrl.FindForm() != null && Ctrl.FindForm().Visible)
            {
                MessageBox.Show(Ctrl.FindForm(), Message, Structure.Name(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
    }
}
