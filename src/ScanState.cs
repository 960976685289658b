using System.Collections.Generic;

/// <summary>
/// The state of the scan that the windows share.
/// </summary>
public static class ScanState
{
    /// <summary>
    /// This scan's detections: file path to signature id.
    /// </summary>
    public static Dictionary<string, string> Detections = new Dictionary<string, string>();

    /// <summary>
    /// The ids of the quarantined files.
    /// </summary>
    public static List<string> Quarantined = new List<string>();
}
