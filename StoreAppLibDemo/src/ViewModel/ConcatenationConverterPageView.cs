/*
 * Builds a fixed sample Company in its constructor for pages to bind to. Company is the only
 * member, and assigning it, including the first assignment in the constructor, goes through
 * SetProperty.
 */
using System.Collections.Generic;
using StoreAppLib;
using StoreAppLibDemo.Model;

namespace StoreAppLibDemo.ViewModel
{
    /// <summary>
    /// A company and its employees, for the concatenation and count converter pages.
    /// </summary>
    public class ConcatenationConverterPageView : BindableBase
    {
        private Company company;

        public ConcatenationConverterPageView()
        {
            // Sales and Development appear twice each and Support once, so a count over Employees
            // gives 5, with three distinct departments.
            Company = new Company
            {
                Name = "Contoso",
                Employees = new List<Employee>
                {
                    new Employee { Name = "Anna", Department = "Sales" },
                    new Employee { Name = "Ben", Department = "Development" },
                    new Employee { Name = "Chris", Department = "Sales" },
                    new Employee { Name = "Dana", Department = "Support" },
                    new Employee { Name = "Eric", Department = "Development" }
                }
            };
        }

        public Company Company
        {
            get { return company; }
            set { SetProperty(ref company, value); }
        }
    }
}
