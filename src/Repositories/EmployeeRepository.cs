/*
 * Provides the employee repository, which adds an email uniqueness check when an employee is
 * created.
 */
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class EmployeeRepository : GenericRepository<Entities.Employee>
    {

        public EmployeeRepository(IStoreAsync<Entities.Employee> store)
            : base(store)
        {
        }

        /// <summary>
        /// Runs the base validation first. A blank email skips the check, so several employees may
        /// have no email. Otherwise any existing employee with an equal email raises an error on
        /// the Email property.
        /// </summary>
        public override void ValidateCreate(Entities.Employee entity)
        {
            base.ValidateCreate(entity);

            //validace e-mailu
            if (string.IsNullOrWhiteSpace(entity.Email))
                return;

            var employee = All().FirstOrDefault(x => x.Email.Equals(entity.Email));

            if (employee != null)
                ReportError(x => x.Email, "Zaměstanec s e-mailem '" + entity.Email + "' již existuje!");
        }

    }
}
