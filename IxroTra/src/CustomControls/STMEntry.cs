/*
 * An Entry subclass with no behavior of its own; its constructor only calls the base constructor.
 */
namespace IxroTra.CustomControls;
public class STMEntry : Entry
{
    public STMEntry() : base()
    {

    }
}
