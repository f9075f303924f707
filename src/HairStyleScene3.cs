/// <summary>
/// Scene controller for hairstyle 3: the braid and comb steps of HairStyleScene1, with the comb
/// running seventeen sets of 11 (itmCol's step for this style) to 187.
/// </summary>
public class HairStyleScene3 : HairStyleScene1
{
    protected override int lastCount
    {
        get { return 187; }
    }
}
