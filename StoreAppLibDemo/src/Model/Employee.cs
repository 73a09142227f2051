/*
 * Plain employee record with name and department, without change notification.
 */
namespace StoreAppLibDemo.Model
{
    public class Employee
    {
        public string Name { get; set; }
        public string Department { get; set; }
    }
}
