using UnityEngine;

/// <summary>
/// Marks a hero model shown in the equipment UI (idle pose). The UI finds these under its
/// camera to dress them, and neiyi_huanse keeps their extra meshes on.
/// </summary>
public class zhungbei_ui_daijidh : MonoBehaviour
{
}
