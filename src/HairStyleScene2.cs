/// <summary>
/// Scene controller for hairstyle 2: the braid and comb steps of HairStyleScene1, with the comb
/// running seventeen sets of 11 (itmCol's step for this style) to 187.
/// </summary>
public class HairStyleScene2 : HairStyleScene1
{
    protected override int lastCount
    {
        get { return 187; }
    }
}
