/*
 * One employee's statistics row, in which every value except Handled is a preformatted string.
 */
namespace Dorneno.Kcs.Phone.Dtos
{
    public class PhoneStatisticDto
    {
        public string EmployeeName;
        public string StatusText;
        public string StatusColor;
        public string DurationInCurrentState;
        public int Handled;
        public string AverageHandlingTime;
    }
}
