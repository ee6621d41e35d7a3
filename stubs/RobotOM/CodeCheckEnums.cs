// Stand-in for the analysis host's COM object model (type library RobotOM): the code-check enumerations that part 038's
// IRDimMembParams* interfaces name as property types. No caller reads their values, so they carry none.
namespace RobotOM
{
    public enum IRDimBuckDiagramAS41 { }
    public enum IRDimLatBuckCoefDiagramAS41 { }
    public enum IRDimLatBuckCbCoeffDiagramAS41 { }
    public enum IRDimBuckDiagramBS59 { }
    public enum IRDimLaterBuckTypeBS59 { }
    public enum IRDimLatBuckLengthCoefDiagramBS59 { }
    public enum IRDimSlendCorrectionDiagramBS59 { }
    public enum IRDimEqUniformMomentDiagramBS59 { }
    public enum IRDimBuckDiagramBS59_2000 { }
    public enum IRDimBuckCurveBS59_2000 { }
    public enum IRDimLaterBuckTypeBS59_2000 { }
    public enum IRDimLatBuckLengthCoefDiagramBS59_2000 { }
    public enum IRDimCoefOfMomentDistrDiagramBS59_2000 { }
    public enum IRDimBuckDiagramSANS { }
    public enum IRDimLaterBuckTypeSANS { }
    public enum IRDimLatBuckLengthCoefDiagramSANS { }
    public enum IRDimOm2CoefDiagramSANS { }
    public enum IRDimLoadTypeSANS { }
    public enum IRDimFrameTypeSANS { }
    public enum IRDimCompressionParameterSANS { }
    public enum IRDimSingleAngleMembInCompSANS { }
    public enum IRDimAnglesConnectedThroughSANS { }
    public enum IRDimBuckDiagramNZS34 { }
    public enum IRDimLatBuckCoefDiagramNZS34 { }
    public enum IRDimLatBuckCbCoeffDiagramNZS34 { }
}
