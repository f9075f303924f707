/// <summary>
/// Scene controller for hairstyle 2: the braid and comb steps of HairStyleScene1.
/// </summary>
public class HairStyleScene2 : HairStyleScene1
{
}
