// Stand-in for the Colorful FX image effects (CC_*): each effect holds its settings; nothing is rendered.
using UnityEngine;

public class CC_Base : MonoBehaviour { }

public class CC_Vintage : CC_Base
{
    public enum Filter { None, F1977, Hudson, Inkwell, Ludwig, Sutro, Walden }

    public Filter filter = Filter.None;
    public float amount = 1f;
}

public class CC_BrightnessContrastGamma : CC_Base
{
    public float gamma = 1f;
}

public class CC_HueSaturationValue : CC_Base { }

public class CC_RGBSplit : CC_Base
{
    public float amount;
}

public class CC_RadialBlur : CC_Base
{
    public float amount = 0.1f;
}

public class CC_Vibrance : CC_Base { }

public class CC_ChannelMixer : CC_Base { }
