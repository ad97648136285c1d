/// <summary>
/// Contract for reading, setting, resetting and fading an opacity value, plus a step count.
/// </summary>
public interface IOpacityEffect
{
    float GetOpacity();
    int GetSteps();

    void SetOpacity(float p0);
    void ResetOpacity();
    void FadeTo(float p0);
}
