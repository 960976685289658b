using System.Collections.Generic;

/// <summary>
/// The state of the scan that the windows share.
/// </summary>
public static class g
{
    /// <summary>
    /// This scan's detections: file path to signature id.
    /// </summary>
    public static Dictionary<string, string> bt = new Dictionary<string, string>();

    /// <summary>
    /// The ids of the quarantined files.
    /// </summary>
    public static List<string> bu = new List<string>();
}
