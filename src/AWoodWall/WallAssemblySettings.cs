namespace REX.AWoodWall {
  using System.Xml;
  using System.Xml.Serialization;

  /// <summary>
  /// Data structure that stores all of the appropriate settings needed to complete a calculation.
  /// </summary>
  internal class WallAssemblySettings {
    /// <summary>
    /// Settings for each stud material
    /// </summary>
    public Stud[] StudSet;

    /// <summary>
    /// Default Constructor
    /// </summary>
    public WallAssemblySettings(Matrix4 orientation) {
      // Always seven stud entries. ReadXml and WriteXml walk all seven in index order, so the
      // stored order has to stay the same.
      StudSet = new Stud[7];
      for (int i = 0; i < 7; i++) {
        StudSet[i] = new Stud(orientation);
      }
    }

    public void ReadXml(XmlReader reader) {
      for (int i = 0; i < 7; ++i) {
        StudSet[i].ReadXml(reader);
      }
    }

    public void WriteXml(XmlWriter writer) {
      for (int i = 0; i < 7; ++i) {
        StudSet[i].WriteXml(writer);
      }
    }
  }
}
