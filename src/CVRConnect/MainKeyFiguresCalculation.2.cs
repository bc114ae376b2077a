namespace CVRConnect
{
    public class MainKeyFiguresCalculation
    {

        public MainKeyFiguresCalculation()
        {


        }
    }


}
