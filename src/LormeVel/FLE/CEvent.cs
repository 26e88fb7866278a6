namespace LormeVel.FLE
{
    public class CEvent
    {
        public object data;

        public CEvent(object data)
        {
            this.data = data;
        }
    }
}
