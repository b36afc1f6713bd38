// Stand-in for Unity's Post-processing Stack v1 (UnityEngine.PostProcessing): the behaviour and profile hold their settings.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingModel
    {
        public bool enabled { get; set; }
    }

    public class MotionBlurModel : PostProcessingModel { }

    public class PostProcessingProfile : ScriptableObject
    {
        public MotionBlurModel motionBlur = new MotionBlurModel();
    }

    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }
}
