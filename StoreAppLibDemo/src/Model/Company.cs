/*
 * Company model whose Name and Employees are stored through the base class's SetProperty. Adding
 * to or removing from the Employees list goes through no setter, and List<T> raises no change
 * events.
 */
using System.Collections.Generic;
using StoreAppLib;

namespace StoreAppLibDemo.Model
{
    public class Company : BindableBase
    {
        private string name;
        private List<Employee> employees;

        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        public List<Employee> Employees
        {
            get { return employees; }
            set { SetProperty(ref employees, value); }
        }
    }
}
