/// <summary>
/// What a share reports back to AN_PlusShareListener's builder callback.
/// </summary>
public class AN_PlusShareResult
{
    private bool succeeded;

    public AN_PlusShareResult(bool succeeded)
    {
        this.succeeded = succeeded;
    }

    public bool IsSucceeded
    {
        get { return succeeded; }
    }
}
