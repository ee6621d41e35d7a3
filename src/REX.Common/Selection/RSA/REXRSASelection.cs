/*
 * Builds REX selection results from a Robot model through the RobotOM COM API. Get and GetAll call
 * CreateSelection, which asks GetSelectedObjects for the selected or all components of each filter
 * category on every level. It keeps the components that pass CheckGeometryType, fills one
 * REXSelectionElement per component as the option flags ask, and then flags whether components of
 * types outside the filter exist. Properties such as UniqueId, Geometry, IsSelected and
 * Reinforcement are read by reflection on each component's Data object inside try blocks, so most
 * failures become defaults or skipped components. Element ids and stored data go through the
 * REXParametersProxy made in the constructor.
 */
using REX.Common;
using REX.Common.Parameters;
using RobotOM;
using System;
using System.Collections.Generic;

namespace REX.Selection.RSA
{
    class REXRSASelection : IREXSelection
    {
        private RobotApplication application;
        /// <summary>
        /// Proxy to stored parameter data. It is created only when the constructor receives a
        /// RobotApplication, and SaveData, LoadData and the REXData option depend on it.
        /// </summary>
        private REX.Common.Robot.Parameters.REXParametersProxy parameters;

        public REXRSASelection(object application)
        {
            // An object that is not a RobotApplication leaves application null, and the check
            // below then creates no proxy.
            this.application = application as RobotApplication;

            // parameters is always null at this point, so only the application test decides
            // whether the proxy is set up.
            if (this.application != null && parameters == null)
            {
				parameters = new REX.Common.Robot.Parameters.REXParametersProxy();
                // The context callback given to Setup returns an empty string for every context.
                parameters.Parameters.Setup(this.application, (context) => { return ""; } );
			}
        }

        public REXSelectionElements Get(REXSelectionOptions options, REXSelectionFilter filter)
        {
            // Get keeps only components that Robot reports as selected, while GetAll passes all =
            // true so that every component counts.
            return CreateSelection(options, filter, false);
        }

        public REXSelectionElements Get(REXSelectionOptions options, string context)
        {
            return null;
        }

        public REXSelectionElements GetAll(REXSelectionOptions options, REXSelectionFilter filter)
        {
            return CreateSelection(options, filter,  true);
        }

        public REXSelectionElements GetAll(REXSelectionOptions options, string context)
        {
            return null;
        }

        public bool SaveData(object element, string name, object data)
        {
            // The element may be a boxed long id or a Robot component. GetElementId resolves it
            // and gives -1 when it cannot.
            return parameters.Parameters.SaveToHost(GetElementId(element), name, data);
        }

        public object LoadData(object element, string name)
        {
            return parameters.Parameters.LoadFromHost(GetElementId(element), name);
        }

        public bool SaveAdditionalData(object element, REXSelectionElement selectedElement)
        {
            // An empty id list writes nothing and still reports success.
            if (selectedElement.ListRevitElementID.Count > 0)
                return SaveData(element, "REX.Selection.Revit.Ids", selectedElement.ListRevitElementID);

            return true;
        }

        public bool LoadAdditionalData(object element, REXSelectionElement selectedElement)
        {
            // A missing value, or one that is not a List<long>, yields an empty list, so
            // ListRevitElementID is not left null once this call returns.
            selectedElement.ListRevitElementID = LoadData(element, "REX.Selection.Revit.Ids") as List<long> ?? new List<long>();
            return true;
        }

        /// <summary>
        /// A boxed long is returned as is. Anything else is treated as a Robot component whose Data
        /// exposes UniqueId, read by reflection. Any failure returns -1, whether a non-component
        /// argument, a missing property or a value that does not unbox to long.
        /// </summary>
        private long GetElementId(object element)
        {
            if (element is long)
            {
                return(long)element;
            }
            else
            {
                try
                {
                    IRobotProjectComponent rpc = element as IRobotProjectComponent;
                    return (long)rpc.Data.GetType().InvokeMember("UniqueId", System.Reflection.BindingFlags.GetProperty, null, rpc.Data, null);
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Tells whether a component's geometry type matches the category's GeometryType string. An
        /// empty string places no restriction and returns true.
        /// </summary>
        private bool CheckGeometryType(IRobotProjectComponent component, string geometryType)
        {
            if (!string.IsNullOrEmpty(geometryType))
            {
                string enum_prefix;
                string type;

                // The text is split at its last dot: for "A.B.C" the prefix is "A.B", used as an
                // enum type name, and the value name is "C". Without a dot the whole string is the
                // value name and the prefix stays empty.
                if (geometryType.Contains("."))
                {
                    int koniec = geometryType.LastIndexOf('.');
                    enum_prefix = geometryType.Substring(0, koniec);
                    type = geometryType.Substring(koniec + 1, geometryType.Length - koniec - 1);
                }
                else
                {
                    enum_prefix = "";
                    type = geometryType;
                }

                try
                {
                    // Geometry and its Type are read by reflection. Any exception, such as a
                    // missing property or a name Enum.Parse does not know, ends in false.
                    var geom = component.Data.GetType().InvokeMember("Geometry", System.Reflection.BindingFlags.GetProperty, null, component.Data, null);
                    if (geom != null)
                    {
                        var geomType = geom.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, geom, null);
                        // When Type is already an enum, the value name is parsed against that
                        // enum's own type and compared directly.
                        if (geomType.GetType().IsEnum)
                        {
                            if (Enum.Parse(geomType.GetType(), type).Equals(geomType))
                            {
                                return true;
                            }
                        }
                        else if (geomType is int && !string.IsNullOrEmpty(enum_prefix))
                        {
                            // For an int Type, the enum is looked up by the prefix in the RobotOM
                            // assembly and both sides are compared as ints. An int Type with no
                            // prefix cannot match.
                            Type t = typeof(RobotApplication).Assembly.GetType(enum_prefix, false, false);
                            if (t.IsEnum && (int)Enum.Parse(t, type) == (int)geomType)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch
                {
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the result in two passes. The first collects matching components for each filter
        /// category, and the second checks the component types the filter does not name.
        /// </summary>
        private REXSelectionElements CreateSelection(REXSelectionOptions options, REXSelectionFilter filter, bool all)
        {
            REXSelectionElements elements = new REXSelectionElements();
            elements.UnsupportedElementsExist = false;

            foreach (REXSelectionCategory cat in filter.Categories)
            {
                // Each filter category Name must be an IRobotProjectComponentType member name.
                // Enum.Parse here is case-sensitive and throws for any other name, and this method
                // does not catch that exception.
                IRobotProjectComponentType robottype = (IRobotProjectComponentType)Enum.Parse(typeof(IRobotProjectComponentType), cat.Name);

                // A component that GetSelectedObjects returns several times, as grouped elements
                // under CloneGroupedElements, yields one REXSelectionElement per copy.
                foreach (REXRSASelectedObject rsaObject in GetSelectedObjects(options, robottype, all))
                {
                    if (CheckGeometryType(rsaObject.Component, cat.GeometryType))
                    {
                        REXSelectionElement sel = new REXSelectionElement();
                        sel.ElementType = cat.ElementType;

                        if ((options & REXSelectionOptions.Reinforcement) != 0)
                        {
                            // The Robot path only reports whether bars exist; the volume is always
                            // set to zero.
                            sel.ReinforcementExist = IsReinforcement(rsaObject.Component.Data);
                            sel.ReinforcementVolume = 0;
                        }

						// Any exception while reading the id or the optional data skips this
						// component entirely, because continue moves to the next component before
						// it is added.
						try
						{
                            long id = GetElementId(rsaObject.Component);
                            // An id of -1 means the UniqueId could not be read. The element is
                            // then added with no id and none of the optional data below.
                            if (id != -1)
							{
								sel.ListElementID.Add(id);

		                        if ((options & REXSelectionOptions.Elements) != 0)
		                        {
		                            sel.ListElements.Add(rsaObject.Component);
		                        }


		                        if ((options & REXSelectionOptions.REXData) != 0)
		                        {
		                            // REX data is looked up by the element id, and modules are
		                            // listed only when such data exists.
		                            sel.REXDataExist = parameters.Parameters.IsExtensionsData(id);
		                            if (sel.REXDataExist)
		                            {
		                                List<long> ids = new List<long>();
		                                List<string> exts = parameters.Parameters.GetExtensionsIdFromElement(id, ref ids, false);
		                                foreach (string extid in exts)
		                                {
											// A stored extension id becomes a module when no REX
											// environment is current, or when the extension's
											// standard file exists on disk.
											if (Autodesk.REX.Framework.REXEnvironment.Current == null || System.IO.File.Exists(REX.Common.REXAccessibility.GetStandardExtensionFullPath(Autodesk.REX.Framework.REXEnvironment.Current, extid)))
		                                		sel.Modules.Add(new REXSelectionModule(extid));
		                                }

		                                // Additional data is loaded only for elements that carry
		                                // REX data, so AdditionalData without REXData adds nothing
		                                // here.
		                                if ((options & REXSelectionOptions.AdditionalData) != 0)
		                                {
		                                    LoadAdditionalData(rsaObject.Component, sel);
		                                }
		                            }
		                        }

		                        if ((options & REXSelectionOptions.Name) != 0)
		                        {
		                            sel.Name = rsaObject.Component.Name;
		                        }

		                        if ((options & REXSelectionOptions.Mark) != 0)
		                        {
		                            // Mark takes the same text as Name, because both come from the
		                            // component's Name.
		                            sel.Mark = rsaObject.Component.Name;
		                        }

		                        if ((options & REXSelectionOptions.Level) != 0)
		                        {
		                            // The level is the name of the level on which
		                            // GetSelectedObjects found the component.
		                            sel.ListLevels.Add(rsaObject.LevelName);
		                        }
							}
						}
						catch
						{
							continue;
						}

                        // This call and the optional ForceOneElementType call run after all
                        // per-option data is filled in and before the element is added to the
                        // result.
                        REXSelection.SetModules(sel, cat); // set modules that works for this category

                        if ((options & REXSelectionOptions.ForceOneElementType) != 0)
                            REXSelection.ForceOneElementType(sel, false);

                        elements.Add(sel);
                    }
                }
            }

            // Second pass: each component type whose name no filter category matches, compared
            // without case, is queried in the same selected-or-all scope as the first pass. The
            // first type that has components sets UnsupportedElementsExist and ends the scan.
            foreach (object cat in Enum.GetValues(typeof(IRobotProjectComponentType)))
            {
                string name = ((IRobotProjectComponentType)cat).ToString();

                bool contains = true;
                foreach (REXSelectionCategory filterCategory in filter.Categories)
                {
                    if (string.Compare(filterCategory.Name, name, true) == 0)
                    {
                        contains = false;
                        break;
                    }
                }

                if (contains)
                {
                    if (GetSelectedObjects(options, (IRobotProjectComponentType)cat, all).Count > 0)
                    {
                        elements.UnsupportedElementsExist = true;
                        break;
                    }
                }
            }

            return elements;
        }

        /// <summary>
        /// Lists the Robot components of one type, level by level. With all false a component is
        /// kept only when its Data reports IsSelected as true; with all true every component is
        /// kept.
        /// </summary>
        private List<REXRSASelectedObject> GetSelectedObjects(REXSelectionOptions options, IRobotProjectComponentType componentType, bool all)
        {
            List<REXRSASelectedObject> list = new List<REXRSASelectedObject>();

            try
            {
                RobotProjectComponentMngr mngr = (application.Project as IRobotProject).ComponentMngr;
                // Interactive is set to 0 during the enumeration and set back to 1 on both the
                // normal path and the exception path.
                application.Interactive = 0;

                // Robot levels and collections are indexed from 1, so both loops run from 1 up to
                // the count inclusive.
                for (int i = 1; i <= mngr.LevelCount; i++)
                {
                    string levelName = mngr.GetLevelName(i);
                    IRobotCollection objects = mngr.Get(componentType, levelName);

                    for (int j = 1; j <= objects.Count; j++)
                    {
                        IRobotProjectComponent component = (IRobotProjectComponent)objects.Get(j);

                        // An exception for one component, such as a Data type without IsSelected
                        // or a value that is not a bool, skips only that component.
                        try
                        {
                        	object selected = true;
                        	if (!all)
	                            selected = component.Data.GetType().InvokeMember("IsSelected", System.Reflection.BindingFlags.GetProperty, null, component.Data, null);
	                        
	                        if (selected != null && (bool)selected)
                            {
                                int n = 1;
                                try
                                {
                                    // With CloneGroupedElements the component is repeated
                                    // NumberOfElements times, and each copy carries that count, so
                                    // a group of 3 gives 3 entries. If the count cannot be read, n
                                    // stays 1; a count of 0 adds nothing.
                                    if ((options & REXSelectionOptions.CloneGroupedElements) != 0)
                                    {
                                        n = (int)component.Data.GetType().InvokeMember("NumberOfElements", System.Reflection.BindingFlags.GetProperty, null, component.Data, null);
                                    }
                                }
                                catch
                                {
                                }

                                for (int k = 0; k < n; ++k)
                                {
                                    list.Add(new REXRSASelectedObject(component, levelName, n));
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                application.Interactive = 1;
            }
            catch
            {
                application.Interactive = 1;
            }

            return list;
        }

        /// <summary>
        /// Reports reinforcement when the component Data has a Reinforcement whose Bars collection
        /// has a nonzero Count, each read by reflection. A null at any step, or any exception,
        /// gives false.
        /// </summary>
        private bool IsReinforcement(object componentData)
        {
            try
            {
                object reinf = componentData.GetType().InvokeMember("Reinforcement", System.Reflection.BindingFlags.GetProperty, null, componentData, null);

                if (reinf != null)
                {
                    object bars = reinf.GetType().InvokeMember("Bars", System.Reflection.BindingFlags.GetProperty, null, reinf, null);

                    if (bars != null)
                    {
                        object count = bars.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, bars, null);

                        if (count != null)
                        {
                            return (int)count != 0;
                        }
                    }
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
