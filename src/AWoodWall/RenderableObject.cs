namespace REX
{
    /// <summary>
    /// An object of the model that the viewer's renderer draws (frames, loads).
    /// </summary>
    internal abstract class RenderableObject
    {
        /// <summary>Draws the object; false when nothing was drawn.</summary>
        public abstract bool Draw(REX.AWoodWall.Renderer renderer);
    }
}
