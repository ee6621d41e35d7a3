/*
 * Converts between Revit structural data and REX framework objects in both directions. On the read
 * side, it takes a family element, material, bar type or hook type, reads built-in parameters
 * through GetParameterDbl and the material-parameter lookup, and fills new REXMaterial, REXBar or
 * REXHook objects. On the write side, it duplicates an existing Revit type or creates a material
 * with its own structural property set, then pushes REX values back through the SetParameter
 * overloads. The unit helpers wrap the REX engine's unit converter, with one Interface call and
 * one Base call per unit key. The class holds no state, and every method that creates or changes
 * elements needs an open Revit transaction on the document.
 */
using System;
using System.Linq;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Revit;
using REX.Common.Revit.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;


namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// All members are static and share nothing between calls. Missing parameters are treated as
    /// absent rather than as errors: reads fall back to zero or to a default object, and writes
    /// report false or skip silently.
    /// </summary>
    internal static class REXUtilities
    {
        /// <summary>
        /// Sets the cover types.
        /// </summary>
        /// <param name="family"></param>
        /// <param name="coverOther"></param>
        /// <param name="coverTop"></param>
        /// <param name="coverBot"></param>
        /// <param name="coverExt"></param>
        /// <param name="coverInt"></param>
        /// <returns></returns>
        public static bool SetCover(Element family, RebarCoverType coverOther, RebarCoverType coverTop, RebarCoverType coverBot, RebarCoverType coverExt, RebarCoverType coverInt)
        {
            // coverOther is written to two parameters, the "other" cover and the general clear
            // cover. A null cover type skips its parameter and leaves the element's existing value
            // unchanged.
            SetCoverParameter(family, coverOther, BuiltInParameter.CLEAR_COVER_OTHER);
            SetCoverParameter(family, coverOther, BuiltInParameter.CLEAR_COVER);
            SetCoverParameter(family, coverTop, BuiltInParameter.CLEAR_COVER_TOP);
            SetCoverParameter(family, coverBot, BuiltInParameter.CLEAR_COVER_BOTTOM);
            SetCoverParameter(family, coverExt, BuiltInParameter.CLEAR_COVER_EXTERIOR);
            SetCoverParameter(family, coverInt, BuiltInParameter.CLEAR_COVER_INTERIOR);

            // The result is always true. A write that failed because the parameter is missing or
            // read-only is not reported, so callers cannot tell whether any cover was applied.
            return true;
        }


        /// <summary>
        /// Writes one cover type's id onto a single built-in parameter. Null cover types are
        /// ignored, so SetCover callers can pass only the faces they want to change.
        /// </summary>
        static void SetCoverParameter(Element family, RebarCoverType coverType, BuiltInParameter paramName)
        {
            if (coverType != null)
            {
                // Builds a fresh ElementId from the numeric value of the cover type's id. The new
                // id refers to the same element; SetParameter then handles the missing and
                // read-only cases.
                ElementId coverType_Id = new ElementId(coverType.Id.Value);
                SetParameter(family, paramName, coverType_Id);
            }
        }

        /// <summary>
        /// Sets the parametrized family material.
        /// </summary>
        /// <param name="family"></param>
        /// <param name="material"></param>
        /// <returns></returns>
        public static bool SetMaterial(Element family, Material material)
        {
            // Assigns the material to the first parameter that is a material reference stored as
            // an ElementId, then stops, so any later material parameters keep their values.
            // Returns false when family is null or no such parameter exists. It also returns false
            // when material is null, in which case the loop scans every parameter without writing.
            if (family != null)
            {

                foreach (Parameter param in family.Parameters)
                {
                    // The match is on the parameter's spec type, not its name, so built-in and
                    // shared material parameters qualify alike.
                    if (param.Definition.GetDataType() == SpecTypeId.Reference.Material)
                    {
                        if (param.StorageType == StorageType.ElementId)
                        {
                            if (null != material)
                            {
                                ElementId material_Id = material.Id;
                                // The success flag from Parameter.Set is not checked. True is
                                // returned once the write has been attempted.
                                param.Set(material_Id);
                                return true;
                            }
                        }
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Gets the parametrized family material.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="family"></param>
        /// <returns></returns>
        public static Material GetMaterial(Document document, Element family)
        {
            // Mirrors SetMaterial: it reads the first material-reference ElementId parameter and
            // returns at once. When several exist, the order of family.Parameters decides which
            // one is used. The result is null when family is null or no such parameter is found.
            if (family != null)
            {

                foreach (Parameter param in family.Parameters)
                {
                    if (param.Definition.GetDataType() == SpecTypeId.Reference.Material)
                    {
                        if (param.StorageType == StorageType.ElementId)
                        {
                            ElementId material_Id = param.AsElementId();
                            // The "as" cast gives null whenever the stored id does not resolve to
                            // a Material, so an unassigned parameter yields null instead of an
                            // exception.
                            return document.GetElement(material_Id) as Material;
                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Gets the REX material.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="family"></param>
        /// <returns></returns>
        public static REXMaterial GetREXMaterial(Document document, Element family)
        {
            // Returns null when family is null, when no material parameter resolves to a Material,
            // or when the material's structural class is neither concrete nor metal.
            if (family != null)
            {
                Material material = GetMaterial(document, family);
                if (null == material) return null;
                // The structural class reported here decides which REX subclass is built below.
                StructuralAssetClass materialProperty = REXGeometryRvt.GetStructuralMaterialType(material);
                ElementId materialPropertyId = material.StructuralAssetId;
                // Structural values are read from the property set referenced by StructuralAssetId
                // when that id resolves to one. Otherwise SEM falls back to the material element
                // itself.
                PropertySetElement materialElementProperty = document.GetElement(materialPropertyId) as PropertySetElement;

                Element SEM = null;
                if (materialElementProperty != null)
                {
                    SEM = materialElementProperty;
                }
                else
                {
                    SEM = material;
                }


                if (materialProperty == StructuralAssetClass.Concrete)
                {
                    REXMaterialConcrete mat = new REXMaterialConcrete();

                    // Every field goes through GetParameterDbl, so a parameter missing on SEM
                    // reads as 0.0 instead of failing.
                    mat.ConcreteCompression = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION);
                    mat.YoungModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1);
                    // Unit weight is computed as 9.80665 × density / 0.3048. For example, a
                    // density of 2400 gives 9.80665 × 2400 / 0.3048 ≈ 77217.7. CreateMaterial
                    // applies the inverse, 0.3048 × UnitWeight / 9.80665, when it writes density
                    // back.
                    mat.UnitWeight = 9.80665 * GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY) / 0.3048;
                    mat.ShearModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1);
                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.Name = material.Name;
                    return mat;
                }
                else if (materialProperty == StructuralAssetClass.Metal)
                {
                    // Metal materials become REXMaterialSteel. Besides the fields read for
                    // concrete, this branch also reads the reduction factor, minimum tensile
                    // strength and minimum yield stress; concrete compression is not read here.
                    REXMaterialSteel mat = new REXMaterialSteel();

                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.ReductionFactor = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_REDUCTION_FACTOR);
                    mat.YoungModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1);
                    mat.UnitWeight = 9.80665 * GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY) / 0.3048;
                    mat.ShearModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1);
                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.MinimumTensilStress = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_TENSILE_STRENGTH);
                    mat.MinimumYieldStress = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS);
                    // The name comes from the Material, not from the property set, even when SEM
                    // is the property set.
                    mat.Name = material.Name;
                    return mat;
                }
            }
            return null;
        }

        public static REXMaterial ConvertToREXMaterial(Document document, Material material)
        {
            // Performs the same extraction as GetREXMaterial but starts from a Material rather
            // than a family element. A null material, or a structural class other than concrete or
            // metal, gives an empty base REXMaterial instead of null, so callers always receive an
            // object.
            if (material != null)
            {
                StructuralAssetClass materialProperty = REXGeometryRvt.GetStructuralMaterialType(material);
                ElementId materialPropertyId = material.StructuralAssetId;

                // Revit allows a material to have no structural asset. In that case GetElement
                // finds no PropertySetElement and the material itself supplies the parameters
                // below.
                PropertySetElement materialElementProperty = document.GetElement(materialPropertyId) as PropertySetElement;

                Element SEM = null;
                
                if (materialElementProperty != null)
                {
                    SEM = materialElementProperty;
                }
                else
                {
                    SEM = material;
                }
                

                if (materialProperty == StructuralAssetClass.Concrete)
                {
                    REXMaterialConcrete mat = new REXMaterialConcrete();

                    mat.ConcreteCompression = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION);
                    mat.YoungModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1);
                    mat.UnitWeight = 9.80665 * GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY) / 0.3048;
                    mat.ShearModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1);
                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.Name = material.Name;
                    return mat;
                }
                else if (materialProperty == StructuralAssetClass.Metal)
                {
                    REXMaterialSteel mat = new REXMaterialSteel();

                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.ReductionFactor = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_REDUCTION_FACTOR);
                    mat.YoungModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1);
                    mat.UnitWeight = 9.80665 * GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY) / 0.3048;
                    mat.ShearModulus = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1);
                    mat.PoissonRatio = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1);
                    mat.ThermalExpansion = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1);
                    mat.MinimumTensilStress = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_TENSILE_STRENGTH);
                    mat.MinimumYieldStress = GetParameterDbl(SEM, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS);
                    mat.Name = material.Name;
                    return mat;
                }
            }
            // A plain REXMaterial has neither subtype, so callers that cast it with "as" to
            // REXMaterialConcrete or REXMaterialSteel get null.
            return new REXMaterial();
        }

        /// <summary>
        /// Converts to REXBar.
        /// </summary>
        /// <param name="rebar"></param>
        /// <returns></returns>
        public static REXBar ConvertToREXBar(RebarBarType rebar)
        {
            // Copies the bar type's name and diameter onto the REXBar, and its three bend
            // diameters onto one REXBarParam attached with AddParameter. A null bar type yields an
            // empty REXBar with no parameter object.
            if (rebar != null)
            {
                REXBar myRebar = new REXBar();

                REXBarParam myParameter = new REXBarParam();
                myRebar.Name = rebar.Name;

                Parameter parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);

                // Each parameter is checked for null on its own, so a bar type that lacks one
                // keeps the default value for that field.
                if (parameterType != null)
                {
                    myRebar.Diameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_STANDARD_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendDiameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_STANDARD_HOOK_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendHookDiameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendStirrupDiameter = parameterType.AsDouble();
                }

                // The parameter object is attached once, after all of its bend values have been
                // filled.
                myRebar.AddParameter(myParameter);

                return myRebar;
            }
            return new REXBar();
        }

        /// <summary>
        /// Converts to REXBar.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="rebar"></param>
        /// <returns></returns>
        public static REXBar ConvertToREXBar(Document document, RebarBarType rebar)
        {
            // Works like the single-argument overload and additionally sets the bar material. The
            // material is found through GetREXMaterial on the bar type's own material-reference
            // parameter, and is null when none resolves to concrete or metal.
            if (rebar != null)
            {
                REXBar myRebar = new REXBar();

                REXBarParam myParameter = new REXBarParam();
                // The material is read before the name and diameters; a null result does not stop
                // the rest of the conversion.
                myParameter.Material = GetREXMaterial(document, rebar);
                myRebar.Name = rebar.Name;

                Parameter parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);

                if (parameterType != null)
                {
                    myRebar.Diameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_STANDARD_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendDiameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_STANDARD_HOOK_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendHookDiameter = parameterType.AsDouble();
                }

                parameterType = rebar.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_BEND_DIAMETER);

                if (parameterType != null)
                {
                    myParameter.BendStirrupDiameter = parameterType.AsDouble();
                }

                myRebar.AddParameter(myParameter);

                return myRebar;
            }
            return new REXBar();
        }

        public static REXHook ConvertToREXHook(RebarHookType hook)
        {
            // Copies the hook name, angle and line length factor into a REXHook. Missing
            // parameters leave defaults, and a null hook type yields an empty REXHook.
            if (hook != null)
            {
                REXHook myHook = new REXHook();
                myHook.Name = hook.Name; 

                Parameter parameterType = hook.get_Parameter(BuiltInParameter.REBAR_HOOK_ANGLE);

                if (parameterType != null)
                {
                    myHook.Angle = parameterType.AsDouble();
                }

                parameterType = hook.get_Parameter(BuiltInParameter.REBAR_HOOK_LINE_LEN_FACTOR);

                if (parameterType != null)
                {
                    // The line length factor parameter is stored in LenFactory with no conversion.
                    myHook.LenFactory = parameterType.AsDouble();
                }

                return myHook;
            }
            return new REXHook();
        }

        /// <summary>
        /// Creates the cover.
        /// </summary>
        /// <param name="coverToDuplicate"></param>
        /// <param name="myCover"></param>
        /// <returns></returns>
        public static RebarCoverType CreateCover(RebarCoverType coverToDuplicate, REXCover myCover)
        {
            // Stays null, and the document is left untouched, when the cover name is empty or the
            // distance is zero. A null myCover is dereferenced before the try block, so its
            // exception is not replaced.
            RebarCoverType myType = null;


            if ((myCover.Name != "") && (myCover.Distance != 0))
            {
                try
                {
                    // Duplicate creates a new type in the document named myCover.Name. A name
                    // clash, a null template or any other failure inside this try surfaces as the
                    // generic exception below, without the original exception attached.
                    myType = coverToDuplicate.Duplicate(myCover.Name) as RebarCoverType;

                    // CoverDistance receives myCover.Distance exactly as given; no unit conversion
                    // happens here.
                    myType.CoverDistance = myCover.Distance;
                }
                catch
                {
                    throw new Exception("Probably the name of cover already exist.");
                }
            }
            return myType;
        }

        /// <summary>
        /// Creates the material.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="myMaterial"></param>
        /// <returns></returns>
        public static Material CreateMaterial(Document document, REXMaterial myMaterial)
        {
            // Returns null for a null material or a null or empty name. A unique name creates a
            // new Material with its own structural property set. A name already in use returns the
            // existing Material of that name whatever its class or values, and the REX values are
            // then not applied.
            if (null != myMaterial && myMaterial.Name != null && "" != myMaterial.Name)
            {
                try
                {
                    // Only the CONCRETE and STEEL types are handled; any other type falls through
                    // to the final null.
                    if (myMaterial.Type == REXTypeMaterial.CONCRETE)
                    {
                        // IsNameUnique decides whether to create a new material or to reuse an
                        // existing one.
                        if (Material.IsNameUnique(document, myMaterial.Name) == true)
                        {
                            //create Material
                            ElementId newid = Material.Create(document, myMaterial.Name);
                            Material MyMat = document.GetElement(newid) as Material;
                            // If the new id does not resolve to a Material, this block is skipped
                            // and the method ends by returning null.
                            if (MyMat != null)
                            {

                                //creation of new property {Asset}
                                PropertySetElement materialPset = CreateNewPropertySet(document, StructuralAssetClass.Concrete, MyMat.Name);
                                // The property set is named after the material and uses the
                                // concrete structural class. Its behavior is set to isotropic
                                // before any values are written.
                                materialPset.GetStructuralAsset().Behavior = StructuralBehavior.Isotropic;
                                // New concrete materials get a fixed light grey color, opaque,
                                // with mid smoothness; the steel branch uses white instead.
                                MyMat.Color = new Autodesk.Revit.DB.Color(192, 192, 192);
                                MyMat.Transparency = 0;
                                MyMat.Smoothness = 50;
                                MyMat.Shininess = 128;

                                // Values are read from the concrete subtype. Any exception raised
                                // in this block is caught by the outer catch and rethrown with its
                                // single message.
                                REXMaterialConcrete mat = myMaterial as REXMaterialConcrete;
                                // Each write goes through SetParameter, which skips a parameter
                                // the property set lacks or holds as read-only without raising an
                                // error.
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD, mat.PoissonRatio);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1, mat.ThermalExpansion);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION, mat.ConcreteCompression);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1, mat.YoungModulus);
                                // Density is stored as the inverse of the unit-weight conversion
                                // in GetREXMaterial. For example, a UnitWeight of 77217.7 gives
                                // 0.3048 × 77217.7 / 9.80665 ≈ 2400.
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY, 0.3048 * mat.UnitWeight / 9.80665);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1, mat.ShearModulus);


                                //Assigning created property to the material
                                MyMat.SetMaterialAspectByPropertySet(MaterialAspect.Structural, materialPset.Id);
                                // The material is returned only after the property set has been
                                // bound to it as its structural aspect, so that the new material
                                // reports these values.
                                return MyMat;

                            }
                        }
                        else
                        {

                            // The name is already taken, so the code scans every Material in the
                            // document for an exact, case-sensitive name match and returns the
                            // first one found. If no Material has that name, the loop ends and the
                            // method returns null.
                            FilteredElementCollector filteredElements = new FilteredElementCollector(document);
                            filteredElements.WherePasses(new ElementClassFilter(typeof(Material)));
                            FilteredElementIterator it = filteredElements.GetElementIterator();

                            // Reset places the iterator before the first element, so MoveNext must
                            // run before Current is read.
                            it.Reset();
                            while (it.MoveNext())
                            {
                                Material mat = it.Current as Material;
                                if (mat.Name == myMaterial.Name)
                                {
                                    return mat;
                                }
                            }
                        }
                    }
                    else if (myMaterial.Type == REXTypeMaterial.STEEL)
                    {
                        // The steel path mirrors the concrete path but uses the metal structural
                        // class and white color. It also writes the reduction factor, minimum
                        // tensile strength and minimum yield stress.
                        if (Material.IsNameUnique(document, myMaterial.Name) == true)
                        {
                            //create Material
                            ElementId newid = Material.Create(document, myMaterial.Name);
                            Material MyMat = document.GetElement(newid) as Material;

                            if (MyMat != null)
                            {

                                //creation of new property {Asset}
                                PropertySetElement materialPset = CreateNewPropertySet(document, StructuralAssetClass.Metal, MyMat.Name);
                                materialPset.GetStructuralAsset().Behavior = StructuralBehavior.Isotropic;
                                MyMat.Color = new Autodesk.Revit.DB.Color(255, 255, 255);
                                MyMat.Transparency = 0;
                                MyMat.Smoothness = 50;
                                MyMat.Shininess = 128;

                                // Values are read from the steel subtype, with the same outer
                                // catch behavior as the concrete branch.
                                REXMaterialSteel mat = myMaterial as REXMaterialSteel;
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD, mat.PoissonRatio);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1, mat.ThermalExpansion);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_REDUCTION_FACTOR, mat.ReductionFactor);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1, mat.YoungModulus);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_TENSILE_STRENGTH, mat.MinimumTensilStress);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS, mat.MinimumYieldStress);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY, 0.3048 * mat.UnitWeight / 9.80665);
                                SetParameter(materialPset, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1, mat.ShearModulus);


                                //Assigning created property to the material
                                MyMat.SetMaterialAspectByPropertySet(MaterialAspect.Structural, materialPset.Id);
                                return MyMat;
                            }
                        }
                        else
                        {

                            // Uses the same name lookup as the concrete branch, returning the
                            // first material with a matching name or nothing.
                            FilteredElementCollector filteredElements = new FilteredElementCollector(document);
                            filteredElements.WherePasses(new ElementClassFilter(typeof(Material)));
                            FilteredElementIterator it = filteredElements.GetElementIterator();

                            it.Reset();
                            while (it.MoveNext())
                            {
                                Material mat = it.Current as Material;
                                if (mat.Name == myMaterial.Name)
                                {
                                    return mat;
                                }
                            }
                        }
                    }

                }
                catch
                {
                    // Every exception inside the try is replaced by this one message, not only a
                    // name clash, so the original cause is not available to callers.
                    throw new Exception("Probably the name of material already exist.");
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the new property {Asset}
        /// </summary>
        /// <param name="mat">Material type (metal, concrete)</param>
        /// <param name="name">Material name</param>
        /// <returns></returns>
        public static PropertySetElement CreateNewPropertySet(Document document, StructuralAssetClass mat, string name)
        {
            // Builds a StructuralAsset of the requested class under the given name and stores it
            // in a new PropertySetElement in the document. The caller then links that element to a
            // material.
            StructuralAsset asset = new StructuralAsset(name, mat);
            return PropertySetElement.Create(document, asset);
        } 


        /// <summary>
        /// Creates the bar.
        /// </summary>
        /// <param name="rebarToDuplicate"></param>
        /// <param name="myRebar"></param>
        /// <param name="myParameter"></param>
        /// <returns></returns>
        public static RebarBarType CreateBar(RebarBarType rebarToDuplicate, REXBar myRebar, REXBarParam myParameter)
        {
            // Returns null unless the template, the REX bar and its parameter set are all present,
            // the name is not empty and the diameter is non-zero.
            if (rebarToDuplicate != null && null != myRebar && null != myParameter && myRebar.Name != "" && myRebar.Diameter != 0)
            {
                try
                {
                    // Duplicate creates the new bar type from the template. Any failure from here
                    // on is rethrown with the generic name-clash message.
                    RebarBarType type = rebarToDuplicate.Duplicate(myRebar.Name) as RebarBarType;


                    // The duplicate's current diameter is inherited from the template and decides
                    // the write order below. It stays 0.0 when the parameter is missing.
                    double diameterInitial = 0.0;

                    Parameter parameterDiameter = type.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);
                    if (parameterDiameter != null)
                    {
                        diameterInitial = parameterDiameter.AsDouble();
                    }

                    // Bend diameters smaller than the bar diameter are replaced by 1.5 times the
                    // bar diameter, and the new values are written into myParameter. For example,
                    // a diameter of 0.05 with a BendDiameter of 0.03 gives a BendDiameter of
                    // 0.075, while a BendDiameter of 0.06 is kept.
                    if (myParameter.BendDiameter < myRebar.Diameter)
                        myParameter.BendDiameter = myRebar.Diameter * 1.5;

                    if (myParameter.BendHookDiameter < myRebar.Diameter)
                        myParameter.BendHookDiameter = myRebar.Diameter * 1.5;

                    // When the bar grows, the bend diameters are written before the bar diameter.
                    // When it shrinks or stays the same, the bar diameter is written first. For
                    // example, a template diameter of 0.04 with a new diameter of 0.05 takes this
                    // first branch.
                    if (diameterInitial < myRebar.Diameter)
                    {
                        SetParameter(type, BuiltInParameter.REBAR_STANDARD_BEND_DIAMETER, myParameter.BendDiameter);
                        SetParameter(type, BuiltInParameter.REBAR_STANDARD_HOOK_BEND_DIAMETER, myParameter.BendHookDiameter);
                        // The stirrup bend diameter is taken from BendHookDiameter;
                        // BendStirrupDiameter on myParameter is not read anywhere in this method.
                        SetParameter(type, BuiltInParameter.REBAR_BAR_STIRRUP_BEND_DIAMETER, myParameter.BendHookDiameter);
                        SetParameter(type, BuiltInParameter.REBAR_BAR_DIAMETER, myRebar.Diameter);
                    }
                    else
                    {
                        SetParameter(type, BuiltInParameter.REBAR_BAR_DIAMETER, myRebar.Diameter);
                        SetParameter(type, BuiltInParameter.REBAR_STANDARD_BEND_DIAMETER, myParameter.BendDiameter);
                        SetParameter(type, BuiltInParameter.REBAR_STANDARD_HOOK_BEND_DIAMETER, myParameter.BendHookDiameter);
                        SetParameter(type, BuiltInParameter.REBAR_BAR_STIRRUP_BEND_DIAMETER, myParameter.BendHookDiameter);
                    }

                    return type;
                }
                catch
                {
                    throw new Exception("Probably the name of rebar already exist.");
                }

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates the hook.
        /// </summary>
        /// <param name="hookToDuplicate"></param>
        /// <param name="myHook"></param>
        /// <param name="styleHook">Hook style</param>
        /// <returns></returns>
        public static RebarHookType CreateHook(RebarHookType hookToDuplicate, REXHook myHook, RebarStyle styleHook)
        {
            RebarHookType myHookType = null;
            // Returns null without changing the document when the template or hook is null, the
            // name is empty, or the angle or length factor is zero.
            if (hookToDuplicate != null && null != myHook && myHook.Name != "" && myHook.Angle != 0.0 && myHook.LenFactory != 0.0)
            {
                try
                {
                    myHookType = hookToDuplicate.Duplicate(myHook.Name) as RebarHookType;

                    // The angle and length factor are written exactly as REXHook holds them, with
                    // no unit conversion.
                    SetParameter(myHookType, BuiltInParameter.REBAR_HOOK_ANGLE, myHook.Angle);
                    SetParameter(myHookType, BuiltInParameter.REBAR_HOOK_LINE_LEN_FACTOR, myHook.LenFactory);

                    // REBAR_HOOK_STYLE is written as an integer through the int overload: 0 for
                    // RebarStyle.Standard and 1 for any other style.
                    if (styleHook == RebarStyle.Standard)
                    {
                        SetParameter(myHookType, BuiltInParameter.REBAR_HOOK_STYLE, 0);
                    }
                    else
                    {
                        SetParameter(myHookType, BuiltInParameter.REBAR_HOOK_STYLE, 1);
                    }
                }
                catch
                {
                    // As in CreateBar, a failure in Duplicate or in any of the writes surfaces
                    // with this one message.
                    throw new Exception("Probably the name of hook already exist.");
                }
            }
            return myHookType;
        }

        /// <summary>
        /// Revits to REX unit for char cover
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitChar(REXContext context, double val)
        {
            // Each RevitUnit helper passes the value through the REX unit engine's Interface call
            // under a fixed unit key. The REXUnit helpers below call Base with the same keys for
            // the opposite direction.
            return context.Engine.Preferences.Units().Interface(val, "UC_SectionChar", 1.0, REXInterfaceType.Value);
        }


        /// <summary>
        /// Revits to REX unit for diameter rebar
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitDiam(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Interface(val, "UC_SectionDiam", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// Revits to REX unit for Stress 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitStress(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Interface(val, "UC_Stress", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// Revits to REX unit for Weight
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitWeight(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Interface(val, "UC_ForceDistVol", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// Revits to REX unit for temperature 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitTemp(REXContext context, double val)
        {
            // Temperature passes -1.0 where the other keys pass 1.0, both here and in REXUnitTemp.
            return context.Engine.Preferences.Units().Interface(val, "UC_Temp", -1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// Revits to REX unit for angle 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double RevitUnitAngle(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Interface(val, "UC_Angle", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for char cover
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitChar(REXContext context, double val)
        {
            // Uses the same key as RevitUnitChar but goes through Base; the two helpers cover the
            // two directions of one quantity.
            return context.Engine.Preferences.Units().Base(val, "UC_SectionChar", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for diameter rebar
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitDiam(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Base(val, "UC_SectionDiam", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for Stress 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitStress(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Base(val, "UC_Stress", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for Weight
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitWeight(REXContext context, double val)
        {
            // Shares its key with RevitUnitWeight, so a value converted one way and then back
            // should return to where it started, as far as the engine's conversions are exact
            // inverses.
            return context.Engine.Preferences.Units().Base(val, "UC_ForceDistVol", 1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for temperature 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitTemp(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Base(val, "UC_Temp", -1.0, REXInterfaceType.Value);
        }

        /// <summary>
        /// REX to Revit unit for angle 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static double REXUnitAngle(REXContext context, double val)
        {
            return context.Engine.Preferences.Units().Base(val, "UC_Angle", 1.0, REXInterfaceType.Value);
        } 

        /// <summary>
        /// Set element ElementId parameter by parameter name
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parameterName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool SetParameter(Element element, BuiltInParameter parameterName, ElementId Value)
        {
            // Returns false for a null element, a parameter the element lacks, or a read-only
            // parameter. True means Set was called; its result is not checked.
            if (element != null)
            {
                Parameter param = element.get_Parameter(parameterName);
                if ((param != null) && (param.IsReadOnly == false))
                {
                    param.Set(Value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set element Double parameter by parameter name
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parameterName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool SetParameter(Element element, BuiltInParameter parameterName, double Value)
        {
            // Applies the same checks as the ElementId overload. The double is passed to Revit as
            // is, so it must already be in Revit's internal units.
            if (element != null)
            {
                Parameter param = element.get_Parameter(parameterName);
                if ((param != null) && (param.IsReadOnly == false))
                {
                    param.Set(Value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set element integer parameter by parameter name
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parameterName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool SetParameter(Element element, BuiltInParameter parameterName, int Value)
        {
            // Integer overload used for enum-like parameters such as the hook style. C# overload
            // resolution selects it for int literals like 0 and 1.
            if (element != null)
            {
                Parameter param = element.get_Parameter(parameterName);
                if ((param != null) && (param.IsReadOnly == false))
                {
                    param.Set(Value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets from element double parameter by parameter name
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static double GetParameterDbl(Element element, BuiltInParameter parameterName)
        {
            // Returns the parameter's double value, or 0.0 when the element is null or lacks the
            // parameter. An absent value therefore looks the same as a real zero to callers such
            // as GetREXMaterial.
            if (element != null)
            {
                Parameter param = element.get_Parameter(parameterName);

                if (param != null)
                {
                    return param.AsDouble();
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Gets from element integer parameter by parameter name
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static int GetParameterInt(Element element, BuiltInParameter parameterName)
        {
            // Integer counterpart of GetParameterDbl, with 0 as the fallback for a null element or
            // missing parameter.
            if (element != null)
            {
                Parameter param = element.get_Parameter(parameterName);

                if (param != null)
                {
                    return param.AsInteger();
                }
            }
            return 0;
        }
    }
}
