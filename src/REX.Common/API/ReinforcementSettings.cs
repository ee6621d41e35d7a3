using System.Collections.Generic;

namespace REX.API.Reinforcement
{
    /// <summary>
    /// The settings of a reinforcement transfer between the BIM host and the analysis host's RC design: the design
    /// code, bar and shape databases, steel grades, the mapping of the BIM host's bar types (by family id) to the
    /// analysis host's bar names and steels, the elements concerned and the transfer's state.
    /// </summary>
    public class ReinforcementSettings
    {
        public string ReinfCode = "";
        public string BarDbName = "";
        public string ShapeDbName = "";
        public string LongSteelName = "";
        public string TranSteelName = "";
        /// <summary>The steels' strengths (Pa).</summary>
        public double LongSteelStrength;
        public double TranSteelStrength;
        /// <summary>Parallel to RstBarRebarBarFamilyId: the analysis host's bar name and steel of each bar type.</summary>
        public List<long> RstBarRebarBarFamilyId = new List<long>();
        public List<string> RsaBarDiamName = new List<string>();
        public List<string> RsaBarSteel = new List<string>();
        /// <summary>Parallel to RstStirRebarBarFamilyId, for the stirrups.</summary>
        public List<long> RstStirRebarBarFamilyId = new List<long>();
        public List<string> RsaStirDiamName = new List<string>();
        public List<string> RsaStirSteel = new List<string>();
        /// <summary>Parallel lists of the same bar diameter in the framework and in the analysis host.</summary>
        public List<double> REXdiams = new List<double>();
        public List<double> ROBOTdiams = new List<double>();
        public List<long> ElementIDs = new List<long>();
        public bool FromRobot;
        public bool FormworkOnly;
        public bool IsFreezed;
        public bool IncorrectElement;
        public string WarningMessage = "";
        /// <summary>The elements' names (the transfer's messages name them); whether the element holds the module's reinforcement.</summary>
        public List<string> ElementNames = new List<string>();
        public bool IsReinfObject;
        /// <summary>Whether the longitudinal and the transverse steel are ribbed (their bends and hooks follow from it).</summary>
        public bool IsLongSteelRibbed;
        public bool IsTranSteelRibbed;

        public ReinforcementSettings()
        {
        }

        /// <summary>A copy of the given settings (its own lists).</summary>
        public ReinforcementSettings(ReinforcementSettings settings)
        {
            ReinfCode = settings.ReinfCode;
            BarDbName = settings.BarDbName;
            ShapeDbName = settings.ShapeDbName;
            LongSteelName = settings.LongSteelName;
            TranSteelName = settings.TranSteelName;
            LongSteelStrength = settings.LongSteelStrength;
            TranSteelStrength = settings.TranSteelStrength;
            RstBarRebarBarFamilyId = new List<long>(settings.RstBarRebarBarFamilyId);
            RsaBarDiamName = new List<string>(settings.RsaBarDiamName);
            RsaBarSteel = new List<string>(settings.RsaBarSteel);
            RstStirRebarBarFamilyId = new List<long>(settings.RstStirRebarBarFamilyId);
            RsaStirDiamName = new List<string>(settings.RsaStirDiamName);
            RsaStirSteel = new List<string>(settings.RsaStirSteel);
            REXdiams = new List<double>(settings.REXdiams);
            ROBOTdiams = new List<double>(settings.ROBOTdiams);
            ElementIDs = settings.ElementIDs == null ? null : new List<long>(settings.ElementIDs);
            FromRobot = settings.FromRobot;
            FormworkOnly = settings.FormworkOnly;
            IsFreezed = settings.IsFreezed;
            IncorrectElement = settings.IncorrectElement;
            WarningMessage = settings.WarningMessage;
            ElementNames = new List<string>(settings.ElementNames);
            IsReinfObject = settings.IsReinfObject;
            IsLongSteelRibbed = settings.IsLongSteelRibbed;
            IsTranSteelRibbed = settings.IsTranSteelRibbed;
        }
    }
}
