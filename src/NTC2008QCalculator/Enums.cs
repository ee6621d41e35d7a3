namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// Ductility class of the structure the q factor was computed for: none, low (CDB) or high (CDA)
    /// for steel; for masonry the kind of masonry. It is stored in the model by its name, which the
    /// steel checks read back (CDA, anything else counting as CDB).
    /// </summary>
    public enum DuctilityClass
    {
        None,
        CDB,
        CDA,
        MasonryAnyReinf,
        MasonryReinf,
        MasonryReinfCapDes,
    }
}
