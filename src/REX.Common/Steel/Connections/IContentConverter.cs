using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Translates content names (materials, bolt diameters and classes) between a context's databases and the
    /// general, context-free names a connection is exchanged with.
    /// </summary>
    public interface IContentConverter
    {
        /// <summary>The context's name of a general content; DBName receives the database the name belongs to.</summary>
        string ConvertGeneralToContext(ESteelConnectionContext Context, EContentType Type, string GeneralContent, ref string DBName);

        /// <summary>The general name of a context's content, from its database DBName.</summary>
        string ConvertContextToGeneral(ESteelConnectionContext Context, EContentType Type, string ContextContent, string DBName);
    }
}
