using System;

namespace REX.Selection
{
    /// <summary>
    /// Bit flags. Combine them with | and test each one with &amp; != 0.
    /// </summary>
    [Flags]
    public enum REXSelectionOptions
    {
        None = 0,

        /// <summary>
        /// Zaznaczone obiekty bêd¹ z rozszerzeniami.
        /// </summary>
        REXData = 1,
        /// <summary>
        /// For Robot, presence comes from the bar count and the volume is 0. For Revit, the rebar
        /// volume parameter is read.
        /// </summary>
        Reinforcement = 2,
        Material = 4,
        Mark = 8,
        Name = 16,

        /// <summary>
        /// Dodanie do listy elementów przekazanych w modelu.
        /// </summary>
        Elements = 32,

        /// <summary>
        /// Zaznaczone obiekty bêd¹ z dodatkowymi danymi.
        /// </summary>
        AdditionalData = 64,
        Level = 128,

        ForceOneElementType = 256,

        /// <summary>
        /// W przypadku wielu elementów w grupie wybierze ten, który ma za³¹czone dane REX.
        /// </summary>
        MultiselectionPriority = 512,

        /// <summary>
        /// W przypadku wielu elementów w grupie wybierze ten, który ma za³¹czone dane REX tylko wtedy gdy jest wiêcej ni¿ 1 element.
        /// </summary>
        MultiselectionPriorityIfMoreThenOneElement = 1024,

        /// <summary>
        /// Wymusi zaznaczenie tylko jednego elementu, je¿eli jest tylko 1 element oraz ma REX.Data.
        /// </summary>
        ForceOneElementTypeIfOneElementAndData = 2048,

        /// <summary>
        /// Sprawdza czy element to grupa, w takim przypadku rozdziela grupê na poszczególne elementy.
        /// </summary>
        CloneGroupedElements = 4096,

        /// <summary>
        /// All is 1023, which covers the bits from 1 up to 512 only. The 1024, 2048 and 4096
        /// options must be added explicitly.
        /// </summary>
        All = 1023
    }
}
