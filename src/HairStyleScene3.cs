/// <summary>
/// Scene controller for hairstyle 3: the braid and comb steps of HairStyleScene1.
/// </summary>
public class HairStyleScene3 : HairStyleScene1
{
}
