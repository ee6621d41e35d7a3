using RobotOM;
using System;
using System.Windows.Forms;

namespace DM2008Steel.DM2008Schema
{
    /// <summary>
    /// This class contains all methods needed to save/retrieve data from Robot's main database.
    /// </summary>
    public class DM2008RobotSchema
    {
        public DM2008RobotSchema(RobotApplication robotApp)
        {
            this.robotApp = robotApp;

            // Opens or creates the schema named by dm2008SchemaName.
            InitializeSchema();
        }

        public DM2008RobotSchema(RobotApplication robotApp, string schemaName)
        {
            this.robotApp = robotApp;
            RobotParamServer rParServer = this.robotApp.Project.Structure.ExtParams;

            // Reuses an existing schema of this name so earlier stored data stays reachable;
            // otherwise a new, empty schema is created.
            if (rParServer.Schemas.Exist(schemaName))
            {
                schema = rParServer.Schemas.GetByName(schemaName);
            }
            else
            {
                schema = rParServer.Schemas.Create(schemaName);
            }
        }

        private void InitializeSchema()
        {
            RobotParamServer rParServer = this.robotApp.Project.Structure.ExtParams;

            if (rParServer.Schemas.Exist(dm2008SchemaName))
            {
                schema = rParServer.Schemas.GetByName(dm2008SchemaName);
            }
            else
            {
                schema = rParServer.Schemas.Create(dm2008SchemaName);
            }
        }

        /// <summary>
        /// Method that checks if a given DM2008 parameter definition name has already been defined or not.
        /// </summary>
        /// <param name="parameterName">DM2008 Parameter defition name.</param>
        /// <returns>True if DM2008 parameter defition name has already been defined. False if DM2008 parameter defitition name hasn't been defined yet.</returns>
        private bool CheckIfParameterIsAlreadyDefined(string parameterName)
        {
            // Schema parameter definitions are indexed from 1 to ParamCount inclusive.
            for (int i = 1; i <= schema.Def.ParamCount; i++)
            {
                if (schema.Def.GetParam(i).Name == parameterName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Method that returns the parameter definition index number in current schema.
        /// </summary>
        /// <param name="parameterName">Parameter definition name.</param>
        /// <returns>Index number</returns>
        private int GetParameterDefIndex(string parameterName)
        {
            // Indexing runs from 1 to ParamCount inclusive; the first match wins if names repeat.
            for (int i = 1; i <= schema.Def.ParamCount; i++)
            {
                if (schema.Def.GetParam(i).Name == parameterName)
                {
                    return i;
                }
            }

            // -1 means the name is not defined; callers check with
            // CheckIfParameterIsAlreadyDefined first so they never pass it on.
            return -1;
        }

        /// <summary>
        /// Method that saves a given parameter definition default value based on a given parameter definition value type and parameter definition name.
        /// </summary>
        /// <param name="parameterDefinitionName">Parameter definition name.</param>
        /// <param name="parameterDefinitionDefaultValue">Parameter definition default value.</param>
        /// <returns>True if the parameter default value has been successfully saved in Robot's database or not.</returns>
        public bool SaveParameterDefinitionDefaultValue(string parameterDefinitionName, string parameterDefinitionDefaultValue)
        {
            if (CheckIfParameterIsAlreadyDefined(parameterDefinitionName) == false)
            {
                try
                {
                    RobotParamSchemaDef parDef = schema.Def;
                    parDef.AddParam(new RobotParamDefClass { ValueType = IRobotParamValueType.I_PVT_STRING, Name = parameterDefinitionName, DefaultValue = parameterDefinitionDefaultValue });

                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                    return false;
                }
            }
            else
            {
                // The name is known to exist here, so the index is never -1.
                int parameterDefIndex = GetParameterDefIndex(parameterDefinitionName);

                // An existing definition is switched to string type, so a name first saved as a
                // double becomes a string definition after this call.
                schema.Def.GetParam(parameterDefIndex).ValueType = IRobotParamValueType.I_PVT_STRING;
                schema.Def.GetParam(parameterDefIndex).DefaultValue = parameterDefinitionDefaultValue;

                return true;
            }
        }

        /// <summary>
        /// Method that saves a given parameter definition default value based on a given parameter definition value type and parameter definition name.
        /// </summary>
        /// <param name="parameterDefinitionName">Parameter definition name.</param>
        /// <param name="parameterDefaultValue">Parameter definition default value.</param>
        /// <returns>True if the parameter default value has been successfully saved in Robot's database or not.</returns>
        public bool SaveParameterDefinitionDefaultValue(string parameterDefinitionName, double parameterDefaultValue)
        {
            if (CheckIfParameterIsAlreadyDefined(parameterDefinitionName) == false)
            {
                try
                {
                    RobotParamSchemaDef parDef = schema.Def;
                    // Invariant culture keeps the stored text independent of the user's locale:
                    // 0.5 is always stored as "0.5", never "0,5".
                    parDef.AddParam(new RobotParamDefClass { ValueType = IRobotParamValueType.I_PVT_DOUBLE, Name = parameterDefinitionName, DefaultValue = parameterDefaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat) });

                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                    return false;
                }
            }
            else
            {
                int parameterDefIndex = GetParameterDefIndex(parameterDefinitionName);

                // An existing definition is switched to double type, overriding whatever type it
                // had before.
                schema.Def.GetParam(parameterDefIndex).ValueType = IRobotParamValueType.I_PVT_DOUBLE;
                // Same invariant formatting as a new definition, so the double getter can parse
                // what is stored here.
                schema.Def.GetParam(parameterDefIndex).DefaultValue = parameterDefaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                return true;
            }
        }

        /// <summary>
        /// Method that gets a given DM2008 parameter definition (string) default value.
        /// </summary>
        /// <param name="parameterDefinitionName">Parameter definition name.</param>
        /// <param name="parameterDefaultValue">Parameter definition (string) default value.</param>
        /// <returns>Parameter definition default value.</returns>
        public string GetParameterDefinitionDefaultValue(string parameterDefinitionName, string parameterDefaultValue)
        {
            // Reading a missing definition creates it with the given default, so this getter also
            // writes to the project database.
            if (CheckIfParameterIsAlreadyDefined(parameterDefinitionName) == false)
            {
                try
                {
                    RobotParamSchemaDef parDef = schema.Def;
                    parDef.AddParam(new RobotParamDefClass { ValueType = IRobotParamValueType.I_PVT_STRING, Name = parameterDefinitionName, DefaultValue = parameterDefaultValue });

                    return parameterDefaultValue;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                    // On failure the caller's default is still returned, so the caller cannot tell
                    // that nothing was stored.
                    return parameterDefaultValue;
                }
            }
            else
            {
                int parameterDefIndex = GetParameterDefIndex(parameterDefinitionName);

                // The stored default is returned and the caller's default is ignored once the
                // definition exists.
                return schema.Def.GetParam(parameterDefIndex).DefaultValue;
            }
        }

        /// <summary>
        /// Method that gets a given DM2008 parameter definition (double) default value.
        /// </summary>
        /// <param name="parameterDefinitionName">Parameter definition name.</param>
        /// <param name="parameterDefaultValue">Parameter definition (double) default value.</param>
        /// <returns>Parameter definition default value.</returns>
        public double GetParameterDefinitionDefaultValue(string parameterDefinitionName, double parameterDefaultValue)
        {
            // Reading a missing definition creates it with the given default as a double
            // definition, so this getter also writes to the project database.
            if (CheckIfParameterIsAlreadyDefined(parameterDefinitionName) == false)
            {
                try
                {
                    RobotParamSchemaDef parDef = schema.Def;
                    parDef.AddParam(new RobotParamDefClass { ValueType = IRobotParamValueType.I_PVT_DOUBLE, Name = parameterDefinitionName, DefaultValue = parameterDefaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat) });

                    return parameterDefaultValue;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                    // On failure the caller's default is still returned, so the caller cannot tell
                    // that nothing was stored.
                    return parameterDefaultValue;
                }
            }
            else
            {
                int parameterDefIndex = GetParameterDefIndex(parameterDefinitionName);

                string parameterDefaultValueAsString = schema.Def.GetParam(parameterDefIndex).DefaultValue;

                double parameterDefaultValueInDouble = 0.0;

                try
                {
                    // Defaults are written with the invariant culture, so they are read back with
                    // it too; the current culture would misread "0.5" on a machine that uses a
                    // comma as decimal separator.
                    parameterDefaultValueInDouble = double.Parse(parameterDefaultValueAsString, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                }
                catch
                {
                    parameterDefaultValueInDouble = parameterDefaultValue;
                    // A stored default that will not parse as a double is overwritten with the
                    // caller's default, so a read can change the schema and later reads return the
                    // new value.
                    schema.Def.GetParam(parameterDefIndex).DefaultValue = parameterDefaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                }

                return parameterDefaultValueInDouble;
            }
        }

        /// <summary>
        /// Method that sets a given DM2008 parameter to a selected barunique Id.
        /// </summary>
        /// <param name="uniqueID">Selected barunique Id.</param>
        /// <param name="parameterName">DM2008 parameter name.</param>
        /// <param name="parameterValue">DM2008 parameter value.</param>
        public void SetElementParameter(int uniqueID, string parameterName, string parameterValue)
        {
            RobotStructure structure = robotApp.Project.Structure;

            // Values are stored per element unique id and always as text, whatever type the
            // definition has.
            schema.SetParam(uniqueID, parameterName, parameterValue);
        }

        /// <summary>
        /// Method that removes a given DM2008 parameter from all model's bars.
        /// It can be used when a parameter has been deemed obsolete for any reason.
        /// </summary>
        /// <param name="parameterName">DM2008 parameter name.</param>
        public void RemoveParameterFromAllBars(string parameterName)
        {
            IRobotCollection barCollection = robotApp.Project.Structure.Bars.GetAll();
            IRobotBar bar = null;

            // Robot collections are 1-based, hence Get(i + 1) while the loop counts from 0.
            for (int i = 0; i < barCollection.Count; i++)
            {
                bar = (IRobotBar)barCollection.Get(i + 1);
                // Removal is keyed by the bar's unique id, the same key SetElementParameter and
                // GetParam use.
                schema.RemoveParam(bar.UniqueId, parameterName);
            }
        }

        /// <summary>
        /// Method that removes a given DM2008 parameter from a given element with a given unique id.
        /// </summary>
        /// <param name="parameterName">DM2008 parameter name.</param>
        /// <param name="barUniqueId">Bar unique id.</param>
        public void RemoveParameterFromBar(string parameterName, int barUniqueId)
        {
            schema.RemoveParam(barUniqueId, parameterName);
        }

        /// <summary>
        /// Method that returns a given parameter value for an element of a given unique Id.
        /// </summary>
        /// <param name="uniqueID">Element's unique id.</param>
        /// <param name="parameterName">Parameter name.</param>
        /// <param name="parameterValue">Parameter value.</param>
        public bool GetElementParameterValue(int uniqueID, string parameterName, ref string parameterValue)
        {
            // The return value tells whether the element holds a value for this name;
            // parameterValue is only meaningful when it is true.
            return schema.GetParam(uniqueID, parameterName, out parameterValue);
        }

        /// <summary>
        /// Method that returns if a given element of a given unique id has a given parameter value.
        /// </summary>
        /// <param name="uniqueID">Element's unique id.</param>
        /// <param name="parameterName">Parameter name.</param>
        public bool ElementHasParameterValue(int uniqueID, string parameterName)
        {
            string elementParameterValue = "";

            // Only the found flag matters here; the value read is discarded.
            return schema.GetParam(uniqueID, parameterName, out elementParameterValue);
        }

        /// <summary>
        /// Every instance built with the single-argument constructor shares this schema, so
        /// renaming it would hide all data already stored in existing projects.
        /// </summary>
        private const string dm2008SchemaName = "NTC2008";

        private RobotApplication robotApp;
        private RobotParamSchema schema;
    }
}
