/*
 * Builds and edits a tree of example parametric sections. The levels run from the root to the
 * standard or tapered category, then material, then a section-type group, then each individual
 * section. The GetCompositeLevel overloads walk down from the root by display name and call the
 * AddSection methods to create any missing level. GenerateExampleSection then hangs a new section
 * with default dimensions under the group. Each group's StringList holds names already taken,
 * seeded from the extension manager and kept in step by generating, renaming and removing
 * sections. When the selected node does not fix the type, the section dialog asks for it.
 */
using System;
using System.Collections.Generic;

using REX.Common;
using REX.Common.Modules.XML;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Resources.Dialogs;
using REX.DRevitContentGenerator.Resources.Strings;

namespace REX.DRevitContentGenerator.Main
{
    class ParamSectionManager : REXExtensionObject
    {
        /// <summary>
        /// Stored in the Tag of main-category nodes; GenerateExampleSection compares Tag.ToString()
        /// with catTapered to recover the tapered flag.
        /// </summary>
        public static string catStandard = "Standard";
        public static string catTapered = "Tapered";

        /// <summary>
        /// Root node of the tree (levRoot); every lookup in GetCompositeLevel starts here.
        /// </summary>
        ContentCompositeLevel _Sections;
        public ContentCompositeLevel Sections { get => _Sections; set => _Sections = value; }
        /// <summary>
        /// Localized display name for each supported section type, used as the group node's name
        /// and as its lookup key when finding an existing group.
        /// </summary>
        public Dictionary<ESectionType, string> SectionNames;

        DialogParametricSections SectionDialog;

        #region Inicializacion
        /// <summary>
        /// The base constructor runs first, so ThisExtension is available when the names dictionary
        /// reads resources through it.
        /// </summary>
        public ParamSectionManager(REXExtension ext):base(ext)
        {
            BuildSectionNamesDictionary();

            _Sections = new ContentCompositeLevel();
            _Sections.name = Texts.General_ParamSections;
            _Sections.level = GeneralFunctions.levRoot;

            SectionDialog = new DialogParametricSections(ext, this);
        }

        #endregion

        #region Gestion de arbol de seccione
        /// <summary>
        /// Assigns ft to ccl and then to each ancestor, stopping at the first node that already has
        /// a family. For example, if the material node already has one, only the group gets ft, and
        /// the levels above the material are left as they were.
        /// </summary>
        public void SetFamily2Parents(REXFamilyType ft, ContentCompositeLevel ccl)
        {
            if (ccl.family == null)
            {
                ccl.family = ft;
                if (ccl.parent != null)
                {
                    SetFamily2Parents(ft, (ContentCompositeLevel)ccl.parent);
                }
            }
        }

        public void FillTree(ContentTreeView tree)
        {
            tree.FillTree(Sections);
        }

        #endregion

        #region Gestion de seccciones
        /// <summary>
        /// Builds a new list of twenty types on each call. Its order is the insertion order of
        /// SectionNames, and it must hold no duplicates because Dictionary.Add would throw on one.
        /// </summary>
        public List<ESectionType> GetSupportedSectionTypes()
        {
            return new List<ESectionType>() { ESectionType.GenericI, ESectionType.RectangularBeam, ESectionType.GenericCircular,
        ESectionType.CircularBeam, ESectionType.GenericCircularUnidirectional, ESectionType.CompositeSteelI,
        ESectionType.GenericDoubleC, ESectionType.GenericDoubleL, ESectionType.GenericCruciform, ESectionType.GenericT,
        ESectionType.GenericTrapecial, ESectionType.GenericTubular, ESectionType.GenericGeneral,
        ESectionType.GenericU, ESectionType.GenericZ,
        ESectionType.GenericL, ESectionType.GenericCircularUnidirectionalTubular, ESectionType.GenericRectangular, ESectionType.GenericDoubleRectangular, ESectionType.GenericCircularRingUnidirectional};
        }

        void BuildSectionNamesDictionary()
        {
            List<ESectionType> list = GetSupportedSectionTypes();
            SectionNames = new Dictionary<ESectionType, string>();
            
            foreach (ESectionType st in list)
            {
                // The name comes from the converter settings resource, keyed by the
                // parametric-section category and the enum member's name.
                string name = ((Extension)ThisExtension).Manager.REXConverter.Settings.GetResource(ECategoryType.Section_Parametric, st.ToString());
                SectionNames.Add(st, name);
            }
        }
        #endregion

        #region Generacion de seccciones ejemplo
        /// <summary>
        /// cl is expected to be a levFamily group node. The new section becomes a type-level child
        /// whose name is unique within the group's StringList, and that name is also added to the
        /// list.
        /// </summary>
        public ContentCompositeLevel GenerateExampleSection(bool tapered, EMaterial mat, ESectionType type, ContentCompositeLevel cl, bool addNode)
        {
            //Creamos el tipo
            REXFamilyType_ParamSection fam = new REXFamilyType_ParamSection();
            fam.TypeName = type.ToString();
            fam.Material = mat;
            fam.Parameters.Tapered = tapered;
            fam.Parameters.SectionType = type;
            // The name is the type name plus the smallest positive counter not yet in
            // cl.StringList, e.g. GenericI2 when GenericI1 is taken.
            fam.TypeName = GenerateSectionName(type, cl);

            //Creamos el ccl
            ContentCompositeLevel type_cl = new ContentCompositeLevel();
            type_cl.name = fam.TypeName;
            type_cl.parent = cl;
            cl.AddChild(type_cl);
            type_cl.value = true;
            type_cl.expanded = true;
            // Recording the name here keeps later generated names and renames from reusing it.
            cl.StringList.Add(fam.TypeName);

            //Asociamos el ccl
            GetExampleDimensions(fam.Parameters.Dimensions, type);
            // Start and end get the same defaults, so a tapered example starts with equal ends.
            GetExampleDimensions(fam.Parameters.DimensionsEnd, type);
            // Runs after both dimension sets are filled, since it derives the main axis and
            // characteristics from them.
            fam.Parameters.CalculataMainAxisAndCharacteristics();
         
            type_cl.level = GeneralFunctions.levType;
            type_cl.family = fam;
            type_cl.select = false;

            //Añadimos al arbol
            if(addNode && cl.node != null)
            {
                ((ContentTreeView)cl.node.TreeView).AddNode(type_cl, cl.node.Nodes);
            }

            //Guardamos en familia supernodo
            if (cl.family == null)
            {
                // A group with no family yet gets a copy named after the plain type, and
                // SetFamily2Parents pushes it up to the ancestors. This leaves the group
                // representing the section type, not this specific section.
                REXFamilyType_ParamSection auxFam = new REXFamilyType_ParamSection(fam);
                auxFam.TypeName = type.ToString();
                SetFamily2Parents(auxFam, cl);
            }

            return type_cl;
        }

        /// <summary>
        /// Resolves or creates the category, material and group nodes for these values, then adds
        /// the section under the group.
        /// </summary>
        public ContentCompositeLevel GenerateExampleSection(bool tapered, EMaterial mat, ESectionType type, bool addNode)
        {
            ContentCompositeLevel cl = GetCompositeLevel(tapered, mat, type, addNode);
            
            return GenerateExampleSection(tapered, mat, type, cl, addNode);
        }
        /// <summary>
        /// Chooses what to create from the selected node's level. A group node supplies type,
        /// material and taper from its own Tag, its parent's Tag and its grandparent's Tag. A
        /// section node recurses to its group, so a sibling is created. Any other level, or null,
        /// only prefills the dialog; cancelling it returns null.
        /// </summary>
        public ContentCompositeLevel GenerateExampleSection(ContentCompositeLevel ccl)
        {
            //Tipo de seccion
            if(ccl!= null && ccl.level == GeneralFunctions.levFamily)
            {
                bool tapered = ccl.parent.parent.Tag.ToString() == catTapered ? true : false;
                ESectionType type = (ESectionType)ccl.Tag;
                EMaterial mat = (EMaterial)ccl.parent.Tag;

                //Obtenemos el ccl
                ContentCompositeLevel cl = GetCompositeLevel(tapered, mat, type, true);

                return GenerateExampleSection(tapered, mat, type, cl, true);
            }else if (ccl != null && ccl.level == GeneralFunctions.levType)
            {
                return GenerateExampleSection((ContentCompositeLevel)ccl.parent);
            }           

            // Material
            EMaterial material = EMaterial.Unknown;
            bool tapered_info = false;
            if (ccl != null)
            {
                if (ccl.level == GeneralFunctions.levMaterial)
                {
                    material = (EMaterial)ccl.Tag;
                    tapered_info = ccl.parent.Tag.ToString() == catTapered ? true : false;
                }

                if (ccl.level == GeneralFunctions.levMainCategory)
                {
                    tapered_info = ccl.Tag.ToString() == catTapered ? true : false;
                }
            }

            // Passing ESectionType.Any leaves the section type for the user to choose in the
            // dialog.
            if (SectionDialog.LoadDialog(tapered_info, material, ESectionType.Any) == System.Windows.Forms.DialogResult.OK)
            {              
                return GenerateExampleSection(SectionDialog.Tapered, SectionDialog.Material, SectionDialog.SectionType, true);
            }
            return null;
        }

        /// <summary>
        /// Only section nodes holding a parametric family are renamed, and only when RenameMe
        /// accepts the new name.
        /// </summary>
        public void ChangeSectionName(ContentCompositeLevel ccl, string name)
        {
            if(ccl.level == GeneralFunctions.levType)
            {
                if (ccl.family is REXFamilyType_ParamSection paramFam)
                {
                    if (ccl.RenameMe(name))
                    {
                        //change name with parent
                        ContentCompositeLevel parent = (ContentCompositeLevel)ccl.parent;
                        if(parent != null)
                        {
                            // The old name is read from paramFam.TypeName, so this must run before
                            // TypeName is overwritten below; the order keeps the group's
                            // StringList matching the current names.
                            parent.StringList.Remove(paramFam.TypeName);
                            parent.StringList.Add(name);
                        }

                        paramFam.TypeName = name;
                        ccl.node.Text = name;

                    }
                }
            }
        }

        /// <summary>
        /// A section with siblings is removed from its group and from the group's StringList, which
        /// frees its name. Otherwise the removal climbs upward: ccl is removed when its parent has
        /// other children or is the root. If not, the parent itself is removed. For example,
        /// deleting the only section in a tree with a single group, material and category climbs
        /// through group, material and category. It then removes the category from the root and
        /// selects the root node.
        /// </summary>
        public void RemoveSection(ContentCompositeLevel ccl)
        {
            if (ccl.level == GeneralFunctions.levType && ccl.parent.Count > 1)
            {  
                ContentCompositeLevel parent = (ContentCompositeLevel)ccl.parent;
                if(parent != null)
                {
                    parent.RemoveChild(ccl.name);
                    parent.StringList.Remove(ccl.name);
                }
                
                if(ccl.node != null)
                {
                    ccl.node.Remove();
                }                    
            }
            else
            {
                ContentCompositeLevel parent = (ContentCompositeLevel)ccl.parent;
                //Comprobamos que no es el ultimo del arbol
                if (parent != null)
                {
                    if (parent.Count > 1 || parent.parent == null)
                    {
                        if (parent != null)
                        {
                            parent.RemoveChild(ccl.name);
                        }
                        if (ccl.node != null)
                        {
                            ccl.node.Remove();
                        }
                        // Moves the selection to the parent so the tree view does not keep
                        // pointing at the removed node.
                        ccl.tree.SelectNode(parent.node);
                    }
                    else
                    {
                        RemoveSection(parent);
                    }
                }
            }
        }

        /// <summary>
        /// Only group nodes get counted names. Any other level, or no free counter below
        /// 1000000000, yields a new GUID string, which never collides in practice.
        /// </summary>
        public string GenerateSectionName(ESectionType type, ContentCompositeLevel family)
        {
            if(family.level == GeneralFunctions.levFamily)
            {
                string name = type.ToString();
                for (int i = 1; i < 1000000000; i++)
                {
                    string sug = name + i.ToString();

                    if (ValidateSectionName(sug, family))
                    {
                        return sug;
                    }
                }
            }
            Guid gid = Guid.NewGuid();
            return gid.ToString();
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the group's StringList, so "genericI1" is
        /// accepted when "GenericI1" is taken. A section node defers to its parent group, and any
        /// other level is rejected.
        /// </summary>
        public bool ValidateSectionName(string name, ContentCompositeLevel el)
        {
            if(el.level == GeneralFunctions.levFamily)
            {
                foreach(string str in el.StringList)
                {
                    if (name == str)
                        return false;
                }
                return true;
            }else if(el.level == GeneralFunctions.levType)
            {
                return ValidateSectionName(name, (ContentCompositeLevel)el.parent);
            }
            return false;
        }

        /// <summary>
        /// Sets one fixed group of defaults whatever the section type. These values pass every
        /// check in ValidateDimensions, e.g. GenericI: 0.8 − 2×0.2 = 0.4, and GenericCruciform: 0.6
        /// − (2×0.1 + 0.3) = 0.1.
        /// </summary>
        void GetExampleDimensions(REXSectionParamDimensions dim, ESectionType st)
        {
            dim.b = 0.8;
            dim.h = 0.8;
            dim.t = 0.2;
            dim.l1 = 0.2;
            dim.l2 = 0.3;
            dim.h1 = 0.3;
            dim.h2 = 0.2;
            dim.bf = 0.4;
            dim.b1 = 0.3;
            dim.b2 = 0.6;
            dim.d = 0.6;
            dim.tf = 0.1;
            dim.tf1 = 0.2;
            dim.tf2 = 0.2;
            dim.tw = 0.1;
            dim.P1_L = 0.5;
            dim.P1_T = 0.1;
            dim.P2_L = 0.5;
            dim.P2_T = 0.1;
            dim.P3_L = 0.4;
            dim.P3_T = 0.1;
            dim.P4_L = 0.5;
            dim.P4_T = 0.1;
        }
        /// <summary>
        /// Each check requires the remaining material to exceed Epsilon, so equal values are
        /// rejected. Types without a case here are always accepted.
        /// </summary>
        public bool ValidateDimensions(REXSectionParamDimensions dim, ESectionType st)
        {
            switch (st)
            {
                case ESectionType.GenericRectangular:
                    if(dim.b-dim.tw <GeneralFunctions.Epsilon)
                    {
                        return false;
                    }

                    if (dim.h - dim.tf < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericU:
                    if(dim.h - dim.h1 < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.h - dim.h2 < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.b - dim.l1 < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.b - dim.l2 < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    // Fails only when both leftovers are too small. For h=0.8, h1+h2=0.8, b=0.8
                    // and l1+l2=0.8 it is rejected, but with b=0.9 it passes.
                    if (((dim.h - (dim.h1 + dim.h2)) < GeneralFunctions.Epsilon) && ((dim.b - (dim.l1 + dim.l2)) < GeneralFunctions.Epsilon))
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericI:
                    if(dim.h - 2 * dim.t < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if(dim.b - 2 * dim.t < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericCircular:
                    if(dim.d - 2 * dim.t < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericDoubleC:
                    if(dim.b - 2 * dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericDoubleL:
                    if (dim.b - (2 * dim.tw + dim.b1) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericCruciform:
                    if (dim.b - (2 * dim.tw + dim.b1) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.b2 - (2 * dim.tw + dim.b1) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericT:
                    if (dim.b - dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericTrapecial:
                    if(dim.b1 - dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.b2 - dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericTubular:
                    if (dim.b - dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericGeneral:
                    if (dim.b - dim.tw < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericZ:
                    if(dim.P2_L - dim.P1_T < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    
                    if(dim.P4_L - dim.P3_T < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericCircularUnidirectionalTubular:
                    if (dim.d - 2 * dim.t < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;
                case ESectionType.GenericCircularRingUnidirectional:
                    if (dim.b - (dim.l1+dim.l2) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.h - (dim.h1) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    if (dim.h - (dim.h2) < GeneralFunctions.Epsilon)
                    {
                        return false;
                    }
                    break;

            }
            return true;
            
        }
        #endregion

        #region Generacion ccl
        /// <summary>
        /// Each level is looked up by its localized display name, so that name acts as the key; a
        /// missing level is created and returned.
        /// </summary>
        ContentCompositeLevel GetCompositeLevel(bool tapered, bool addNode)
        {
            string cat = tapered ? Texts.General_TaperedSections : Texts.General_StandardSections;
            CompositeLevel cl = _Sections.GetChildOfName(cat);
            if(cl == null)
                return AddSectionMainType(tapered, addNode);
            else
                return (ContentCompositeLevel)cl;
        }

        ContentCompositeLevel GetCompositeLevel(bool tapered, EMaterial mat, bool addNode)
        {            
            ContentCompositeLevel cl = GetCompositeLevel(tapered, addNode);
            CompositeLevel ccl = cl.GetChildOfName(GeneralFunctions.GetMaterial(mat));
            if (ccl == null)
                return AddSectionMaterial(cl, mat, tapered, addNode);
            else
                return (ContentCompositeLevel)ccl;
        }

        ContentCompositeLevel GetCompositeLevel(bool tapered, EMaterial mat, ESectionType type, bool addNode)
        {
            ContentCompositeLevel cl = GetCompositeLevel(tapered, mat, addNode);
            // type must have an entry in SectionNames, i.e. be one of the supported types, or the
            // indexer throws KeyNotFoundException.
            CompositeLevel ccl = cl.GetChildOfName(SectionNames[type]);
            if (ccl == null)
                return AddSectionType(cl, tapered, mat, type, addNode);
            else
                return (ContentCompositeLevel)ccl;
        }

        /// <summary>
        /// Adds the standard or tapered node under the root and tags it with catStandard or
        /// catTapered for later taper checks.
        /// </summary>
        ContentCompositeLevel AddSectionMainType(bool tapered, bool addNode)
        {
            ContentCompositeLevel cl = new ContentCompositeLevel();
            cl.name = tapered ? Texts.General_TaperedSections : Texts.General_StandardSections;
            cl.parent = _Sections;
            _Sections.AddChild(cl);
            cl.Tag = tapered? catTapered:catStandard;
            cl.level = GeneralFunctions.levMainCategory;
            cl.select = false;

            if (addNode)
            {
                // Top-level nodes are added through the root's tree, since the main-category node
                // is placed at the tree's top level.
                _Sections.tree.AddNode(cl, _Sections.tree.Nodes);
            }
            
            return cl;
        }

        /// <summary>
        /// The Tag holds the EMaterial value, which GenerateExampleSection casts back when this
        /// node is selected.
        /// </summary>
        ContentCompositeLevel AddSectionMaterial(ContentCompositeLevel cl, EMaterial m, bool tapered, bool addNode)
        {
            ContentCompositeLevel child = new ContentCompositeLevel();
            child.name = GeneralFunctions.GetMaterial(m);
            child.parent = cl;
            cl.AddChild(child);
            child.Tag = m;
            child.level = GeneralFunctions.levMaterial;
            child.select = false;

            if (addNode)
            {
                ((ContentTreeView)cl.node.TreeView).AddNode(child, cl.node.Nodes);
            }

            return child;
        }

        /// <summary>
        /// Creates the group node for a section type and seeds its StringList with names the
        /// manager already knows. The names come from a template family with this type, material
        /// and taper.
        /// </summary>
        ContentCompositeLevel AddSectionType(ContentCompositeLevel cl, bool tapered, EMaterial mat, ESectionType st, bool addNode)
        {
            string name;
            if (SectionNames.ContainsKey(st))
            {
                name = SectionNames[st];
            }
            else
            {
                // Falls back to the enum name for types without a localized entry.
                name = st.ToString();
            }

            //Creamos el grupo
            ContentCompositeLevel child = new ContentCompositeLevel();
            child.name = name;
            child.parent = cl;
            cl.AddChild(child);
            child.Tag = st;
            child.level = GeneralFunctions.levFamily;          
            child.expanded = true;
            
            
            // Hacemos las cuentas para saber que no existen familias parametricas con ese mismo nombre 
            REXFamilyType_ParamSection fam = new REXFamilyType_ParamSection();
            fam.TypeName = st.ToString();
            fam.Material = mat;
            fam.Parameters.Tapered = tapered;
            fam.Parameters.SectionType = st;

            // The manager is queried twice, as a family type and as an element. The two lists are
            // joined, so generated names avoid both kinds.
            fam.ElementType = EElementType.ElementFamilyType;
            List<string> list = ((Extension)ThisExtension).Manager.GetExistingList(fam, ECategoryType.Section_Parametric, true);
            fam.ElementType = EElementType.Element;
            List<string> list2 = ((Extension)ThisExtension).Manager.GetExistingList(fam, ECategoryType.Section_Parametric, true);
            list.AddRange(list2);
            child.StringList = list;

            if (addNode)
            {
                child.select = false;
                ((ContentTreeView)cl.node.TreeView).AddNode(child, cl.node.Nodes);
            }

            return child;
        }

        /// <summary>
        /// Every type returned here is also in GetSupportedSectionTypes, so SectionNames has an
        /// entry for each. Materials other than wood, steel and concrete get an empty list.
        /// </summary>
        public List<ESectionType> GetSectionTypes(EMaterial mat)
        {
            switch (mat)
            {
                case EMaterial.Wood:
                    return new List<ESectionType>() { ESectionType.RectangularBeam, ESectionType.CircularBeam,
                    ESectionType.GenericDoubleRectangular};
                case EMaterial.Steel:
                    return new List<ESectionType>() { ESectionType.GenericRectangular, ESectionType.GenericL, ESectionType.CircularBeam,
        ESectionType.RectangularBeam, ESectionType.GenericI, ESectionType.GenericCircular,
        ESectionType.GenericDoubleC, ESectionType.GenericDoubleL, ESectionType.GenericCruciform, ESectionType.GenericT,
        ESectionType.GenericTrapecial, ESectionType.GenericTubular, ESectionType.GenericGeneral, ESectionType.GenericZ, ESectionType.GenericCircularUnidirectionalTubular};
                case EMaterial.Concrete:
                    return new List<ESectionType>() { ESectionType.GenericRectangular, ESectionType.GenericU, ESectionType.GenericL,
        ESectionType.CircularBeam, ESectionType.GenericCircularUnidirectional, ESectionType.CompositeSteelI,
        ESectionType.RectangularBeam, ESectionType.GenericCircularRingUnidirectional, ESectionType.GenericTubular};
                default:
                    return new List<ESectionType>();
            }
        }
        #endregion
    }

}
