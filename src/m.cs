using System.Drawing;

/// <summary>
/// The pictures of the result items.
/// </summary>
public static class m
{
    /// <summary>
    /// The picture shown while a file is deleted; the art is missing, so it is a blank placeholder.
    /// </summary>
    public static Bitmap gy()
    {
        return new Bitmap(60, 9);
    }
}
