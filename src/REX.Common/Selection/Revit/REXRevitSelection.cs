/*
 * Builds REX selection results from a Revit document through the Revit API. Get and GetAll call
 * CreateSelection, which takes either the active document's current selection or every element the
 * parameters proxy returns, and hands each element to ProcessRevitElement. That method works on
 * the element's host, or on the element itself when there is no host. It matches the host's
 * built-in category by name against the filter categories and adds one REXSelectionElement per
 * matching category, with the data the option flags ask for. Stored data is read and written on
 * Revit Element objects through the REXParametersProxy made in the constructor.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using REX.Common.Revit.Parameters;
using Autodesk.Revit.UI;

namespace REX.Selection.Revit
{
    class REXRevitSelection : IREXSelection
    {
         private Autodesk.Revit.ApplicationServices.Application application; 
         /// <summary>
         /// Created only when the constructor receives a Revit Application. SaveData, LoadData and
         /// every selection pass use it.
         /// </summary>
         private REXParametersProxy parameters;

        public REXRevitSelection(object application)
        {
            this.application = application as Autodesk.Revit.ApplicationServices.Application;

            // parameters is always null at this point, so only the application test decides. The
            // context callback returns an empty string for every context.
            if (this.application != null && parameters == null)
            {
				parameters = new REXParametersProxy();
                parameters.Parameters.Setup(this.application, (context) => { return ""; });
            }
        }

        public REXSelectionElements Get(REXSelectionOptions options, REXSelectionFilter filter)
        {
            // Get reads the active UI document's selection, while GetAll passes all = true to walk
            // every element the proxy provides.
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
            // The element must be a Revit Element; any other non-null object makes the cast throw
            // InvalidCastException.
            return parameters.Parameters.SaveToHost((Autodesk.Revit.DB.Element)element, name, data);
        }

        public object LoadData(object element, string name)
        {
            return parameters.Parameters.LoadFromHost((Autodesk.Revit.DB.Element)element, name);
        }

        public bool SaveAdditionalData(object element, REXSelectionElement selectedElement)
        {
            // Writes ListRevitElementID under the same key that LoadAdditionalData reads. An empty
            // list writes nothing and still returns true.
            if (selectedElement.ListRevitElementID.Count > 0)
                return SaveData(element, "REX.Selection.Revit.Ids", selectedElement.ListRevitElementID);

            return true;
        }

        public bool LoadAdditionalData(object element, REXSelectionElement selectedElement)
        {
            // A missing value, or one that is not a List<long>, gives an empty list, so the field
            // is not left null.
            selectedElement.ListRevitElementID = LoadData(element, "REX.Selection.Revit.Ids") as System.Collections.Generic.List<long> ?? new System.Collections.Generic.List<long>();
            return true;
        }

        /// <summary>
        /// Any non-empty geometry type makes the check fail, so a filter category that sets
        /// GeometryType never matches a Revit element. An empty one always passes.
        /// </summary>
        private bool CheckGeometryType(Autodesk.Revit.DB.Element element, string geometryType)
        {
            // nie ma typow geometryczbnych w revit
            if (!string.IsNullOrEmpty(geometryType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the material referenced by the first parameter whose data type is a material
        /// reference stored as an ElementId. It returns null when the element is null or has no
        /// such parameter.
        /// </summary>
        private Material GetMaterial(Document document, Autodesk.Revit.DB.Element element)
        {
            if (element != null)
            {
                foreach (Parameter p in element.Parameters)
                {
                    if (p.Definition.GetDataType() == SpecTypeId.Reference.Material
                             && p.StorageType == StorageType.ElementId)
                    {
                        ElementId materialId = p.AsElementId();
                        return (document.GetElement(materialId) as Material);
                    }
                }
            }

            return null;
        }

        private REXSelectionElements CreateSelection(REXSelectionOptions options, REXSelectionFilter filter, bool all)
        {
            REXSelectionElements elements = new REXSelectionElements();
            // The UIApplication wraps the application to reach the active UI document, which the
            // selection branch needs.
            UIApplication uiapp = new UIApplication(application);
            
            elements.UnsupportedElementsExist = false;

            if (all)
            {
                foreach (Autodesk.Revit.DB.Element element in parameters.Parameters.GetElements())
                {
                    ProcessRevitElement(options, filter, elements, element);
                }
            }
            else
            {
                foreach (ElementId elementId in uiapp.ActiveUIDocument.Selection.GetElementIds())
                {
                    Autodesk.Revit.DB.Element element = uiapp.ActiveUIDocument.Document.GetElement(elementId);
                    ProcessRevitElement(options, filter, elements, element);
                }

            }

            return elements;
        }

        private void ProcessRevitElement(REXSelectionOptions options, REXSelectionFilter filter, REXSelectionElements elements, Autodesk.Revit.DB.Element element)
        {
            // Work is done on the host the proxy reports for the element, falling back to the
            // element itself, so ids, names and data all come from the host.
            Autodesk.Revit.DB.Element hostElement = parameters.Parameters.GetHostElement(element);
            if (hostElement == null)
                hostElement = element;

            // When the lookup by host id does not return null, nothing else happens for this
            // element, not even the unsupported flag.
            if (elements[hostElement.Id.Value] == null)
            {
                if (hostElement.Category != null)
                {
                    // The category id is cast to BuiltInCategory, and its enum name is compared
                    // without case to each filter category Name.
                    BuiltInCategory cat = (BuiltInCategory)hostElement.Category.Id.Value;
                    bool unmatched = true;

                    foreach (REXSelectionCategory filterCategory in filter.Categories)
                    {
                        // The geometry check runs on the original element, not the host. Every
                        // matching filter category adds its own entry, so two categories with the
                        // same name give the host two entries.
                        if (filterCategory.Name.ToLower() == cat.ToString().ToLower() && CheckGeometryType(element, filterCategory.GeometryType))
                        {
                            REXSelectionElement sel = new REXSelectionElement();
                            sel.ElementType = filterCategory.ElementType;

                            sel.ListElementID.Add(hostElement.Id.Value);

                            if ((options & REXSelectionOptions.Elements) != 0)
                            {
                                sel.ListElements.Add(hostElement);
                            }

                            if ((options & REXSelectionOptions.Mark) != 0)
                            {
                                // Mark is read from the host's Mark parameter through the proxy,
                                // while Name is the element's own Name.
                                sel.Mark = parameters.Parameters.GetValue(hostElement, REX.Common.REXParameter.ParameterType.Mark);
                            }

                            if ((options & REXSelectionOptions.Name) != 0)
                            {
                                sel.Name = hostElement.Name;
                            }

                            if ((options & REXSelectionOptions.Material) != 0)
                            {
                                sel.Material = GetMaterial(hostElement.Document, hostElement);
                            }

                            if ((options & REXSelectionOptions.Level) != 0)
                            {
                                // ListLevels receives the level element itself, found through the
                                // host's LevelId.
                                sel.ListLevels.Add(hostElement.Document.GetElement(hostElement.LevelId));
                            }

                            if ((options & REXSelectionOptions.Reinforcement) != 0)
                            {
                                // Reinforcement uses the host's rebar volume parameter, and both
                                // fields keep their defaults when that parameter is absent. A
                                // volume of 0 gives ReinforcementExist false, while any value
                                // above double.Epsilon gives true.
                                Parameter rcParam = hostElement.get_Parameter(BuiltInParameter.STRUCTURAL_REBAR_ELEMENT_VOLUME);
                                if (rcParam != null)
                                {
                                    sel.ReinforcementExist = rcParam.AsDouble() > double.Epsilon; // check if is higher then small number;
                                    sel.ReinforcementVolume = rcParam.AsDouble();
                                }
                            }

                            if ((options & REXSelectionOptions.REXData) != 0)
                            {
                                // Modules come from the extension ids stored on the host. Each one
                                // is kept when no REX environment is current or the extension's
                                // standard file exists.
                                sel.REXDataExist = parameters.Parameters.IsExtensionsData(hostElement);
                                if (sel.REXDataExist)
                                {
                                    List<Autodesk.Revit.DB.Element> extElements = new List<Autodesk.Revit.DB.Element>();
                                    var exts = parameters.Parameters.GetExtensionsIdFromElement(hostElement, ref extElements, false);
                                    foreach (string extid in exts)
                                    {
                                        if (Autodesk.REX.Framework.REXEnvironment.Current == null || System.IO.File.Exists(REX.Common.REXAccessibility.GetStandardExtensionFullPath(Autodesk.REX.Framework.REXEnvironment.Current, extid)))
		                                    sel.Modules.Add(new REXSelectionModule(extid));
                                    }

                                    // Additional data loads only when REX data exists, so
                                    // AdditionalData without REXData adds nothing.
                                    if ((options & REXSelectionOptions.AdditionalData) != 0)
                                    {
                                        LoadAdditionalData(hostElement, sel);
                                    }
                                }
                            }

                            // Runs after all per-option data is filled in and before the entry is
                            // added to the result.
                            REXSelection.SetModules(sel, filterCategory); // set modules that works for this category

                            if ((options & REXSelectionOptions.ForceOneElementType) != 0)
                                REXSelection.ForceOneElementType(sel, false);

                            elements.Add(sel);
                            unmatched = false;
                        }
                    }

                    // unmatched is still true only when no filter category matched, and in that
                    // case the whole result is flagged.
                    if (unmatched && !elements.UnsupportedElementsExist)
                    {
                        elements.UnsupportedElementsExist = true;
                    }
                }
                else
                {
                    // A host with no category counts as an unsupported element.
                    if (!elements.UnsupportedElementsExist)
                    {
                        elements.UnsupportedElementsExist = true;
                    }
                }
            }
        }
        
    }
}
