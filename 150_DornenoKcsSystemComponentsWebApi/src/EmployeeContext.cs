/*
 * Entity Framework context for employees with their required Department and Manager, all in the
 * schema named by WebApiConfig.DefaultSchemaName. OnModelCreating reads the connection set in the
 * constructor to choose how the tri-state flags are stored. On Oracle the int properties are bound
 * to the flag columns; on other databases the bool properties are. Entity Framework 6 normally
 * builds the model once per context type and caches it, so this choice is made on first use.
 */
using System;
using System.Data.Entity;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class EmployeeContext : DbContext
    {
        public EmployeeContext() : base("name=dbConnection")
        {
            // Prevent Entity Framework from checking schema
            Database.SetInitializer<EmployeeContext>(null);

            //Set the connection string
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<Employee> Employees { get; set; }

        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            //Entities
            modelBuilder.Entity<Employee>().ToTable("EMPLOYEE", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<Employee>().HasKey(t => t.ID);
            modelBuilder.Entity<Employee>().Property(t => t.ID).HasColumnName("EMPLOYEEID");
            modelBuilder.Entity<Employee>().Property(t => t.FUNCTION).HasColumnName("FUNCTIONDATA");

            modelBuilder.Entity<Department>().ToTable("DEPARTMENT", WebApiConfig.DefaultSchemaName);
            // Required relationship: Employee.DEPARTMENTID must point at a Department, and
            // deleting a Department is not cascaded to its employees.
            modelBuilder.Entity<Employee>().HasRequired(t => t.Department).WithMany().HasForeignKey(d => d.DEPARTMENTID).WillCascadeOnDelete(false);
            modelBuilder.Entity<Department>().Property(t => t.ID).HasColumnName("DEPARTMENTID");

            modelBuilder.Entity<Manager>().ToTable("MANAGER", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<Employee>().HasRequired(t => t.Manager).WithMany().HasForeignKey(d => d.MANAGERID).WillCascadeOnDelete(false);
            modelBuilder.Entity<Manager>().Property(t => t.ID).HasColumnName("MANAGERID");

            // This is the text returned by the connection object's ToString, not its
            // ConnectionString property. The branch below checks whether that text contains
            // "oracle" in any letter case.
            string connectionString = Database.Connection.ToString();

            if (connectionString.ToLowerInvariant().Contains("oracle"))
            {
                // Example on Oracle: an ISDELETED column value of 1 is loaded into DELETED, so
                // Employee.ISDELETED reads true even though its bool field is never set.
                modelBuilder.Entity<Employee>().Ignore(t => t.ISDELETED);
                modelBuilder.Entity<Employee>().Property(t => t.DELETED).HasColumnName("ISDELETED");
                modelBuilder.Entity<Employee>().Ignore(t => t.ISNNP);
                modelBuilder.Entity<Employee>().Property(t => t.NNP).HasColumnName("ISNNP");
                modelBuilder.Entity<Employee>().Ignore(t => t.ENABLEDNOTIFICATION);
                modelBuilder.Entity<Employee>().Property(t => t.ISENABLEDNOTIFICATION).HasColumnName("ENABLEDNOTIFICATION");
                
                modelBuilder.Entity<Department>().Ignore(t => t.ISDELETED);
                modelBuilder.Entity<Department>().Property(t => t.DELETED).HasColumnName("ISDELETED");
            }
            else
            {
                // On other databases the bool properties map by convention to ISDELETED, ISNNP and
                // ENABLEDNOTIFICATION. The ints stay -1, so each bool getter returns the loaded
                // value.
                modelBuilder.Entity<Employee>().Ignore(t => t.DELETED);
                modelBuilder.Entity<Employee>().Ignore(t => t.NNP);
                modelBuilder.Entity<Employee>().Ignore(t => t.ISENABLEDNOTIFICATION);
                
                modelBuilder.Entity<Department>().Ignore(t => t.DELETED);
            }
        }
    }
}
