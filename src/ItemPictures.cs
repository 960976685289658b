using System.Drawing;

/// <summary>
/// The pictures of the result items.
/// </summary>
public static class ItemPictures
{
    /// <summary>
    /// The picture shown while a file is deleted; the art is missing, so it is a blank placeholder.
    /// </summary>
    public static Bitmap Deleting()
    {
        return new Bitmap(60, 9);
    }
}
