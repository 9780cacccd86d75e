// Stand-in for the Camera Filter Pack asset, so the game's scripts compile and run without it.
// This is not the package's code: the image effects are empty components and nothing is rendered.
using UnityEngine;

public class CameraFilterPack_TV_VHS : MonoBehaviour
{
}

public class CameraFilterPack_TV_Vcr : MonoBehaviour
{
}

public class CameraFilterPack_TV_50 : MonoBehaviour
{
}

public class CameraFilterPack_TV_80 : MonoBehaviour
{
}

public class CameraFilterPack_Noise_TV : MonoBehaviour
{
}

public class CameraFilterPack_TV_Noise : MonoBehaviour
{
}
