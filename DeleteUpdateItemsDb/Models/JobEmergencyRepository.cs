/*
 * Stores and loads adverts in PostgreSQL through Npgsql: every public method hands its SQL to
 * Query for reads or Execute for writes. Each of those opens its own connection and disposes it
 * before returning, so calls share no state. All reads use one joined SELECT with different WHERE
 * and ORDER BY clauses, and they map each row to an Advert with its Employer attached.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Npgsql;

namespace DeleteUpdateItemsDb.Models
{
    /// <summary>
    /// The adverts in PostgreSQL. The connection string "JobEmergencyDb" is read only when a command runs.
    /// </summary>
    public class JobEmergencyRepository : IJobEmergencyRepository
    {
        /// <summary>
        /// The trailing space lets clauses be appended directly. The inner JOIN leaves out any
        /// advert whose Id_Emp has no Employers row, so GetAdvert returns null for it. The column
        /// order fixes the reader indexes used in Query.
        /// </summary>
        const string SelectAdverts = "SELECT a.AdvertID, a.Id_Emp, a.Location, a.Category, a.Message, a.PublicationDate, a.WorkingDate,"
            + " e.CompanyName, e.CompanyAddress, e.CompanyCounty, e.CompanyEmail, e.CompanyPhone"
            + " FROM Adverts a JOIN Employers e ON e.Id_Emp = a.Id_Emp ";

        public IEnumerable<Advert> GetAdverts()
        {
            return Query(SelectAdverts + "ORDER BY a.PublicationDate DESC", 0);
        }

        public IEnumerable<Advert> GetEmployerAdverts(int idEmp)
        {
            return Query(SelectAdverts + "WHERE a.Id_Emp = @id ORDER BY a.PublicationDate DESC", idEmp);
        }

        public Advert GetAdvert(int advertId)
        {
            // AdvertID picks at most one row, and FirstOrDefault turns an empty result into null.
            return Query(SelectAdverts + "WHERE a.AdvertID = @id", advertId).FirstOrDefault();
        }

        public void InsertAdvert(Advert advert)
        {
            // RETURNING makes ExecuteScalar yield the new AdvertID, which is written back into the
            // caller's object for later lookups.
            advert.AdvertID = (int)Execute("INSERT INTO Adverts (Id_Emp, Location, Category, Message, PublicationDate, WorkingDate)"
                + " VALUES (@emp, @location, @category, @message, @published, @working) RETURNING AdvertID", advert);
        }

        public void UpdateAdvert(Advert advert)
        {
            Execute("UPDATE Adverts SET Location = @location, Category = @category, Message = @message, WorkingDate = @working"
                + " WHERE AdvertID = @id", advert);
        }

        public void DeleteAdvert(int advertId)
        {
            // A throwaway Advert carries the id, since Execute takes all its parameters from an
            // Advert.
            Execute("DELETE FROM Adverts WHERE AdvertID = @id", new Advert { AdvertID = advertId });
        }

        static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["JobEmergencyDb"].ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Binds all seven parameters for every command, and the SQL names the ones it uses.
        /// ExecuteScalar returns the first column of the first row, or null when no row comes back,
        /// as with UPDATE and DELETE here.
        /// </summary>
        static object Execute(string sql, Advert advert)
        {
            using (var connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("id", advert.AdvertID);
                command.Parameters.AddWithValue("emp", advert.Id_Emp);
                // A null string is sent as DBNull.Value, the ADO.NET value for SQL NULL.
                command.Parameters.AddWithValue("location", (object)advert.Location ?? DBNull.Value);
                command.Parameters.AddWithValue("category", (object)advert.Category ?? DBNull.Value);
                command.Parameters.AddWithValue("message", (object)advert.Message ?? DBNull.Value);
                command.Parameters.AddWithValue("published", advert.PublicationDate);
                command.Parameters.AddWithValue("working", advert.WorkingDate);
                return command.ExecuteScalar();
            }
        }

        static List<Advert> Query(string sql, int id)
        {
            var adverts = new List<Advert>();
            using (var connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("id", id);
                using (var reader = command.ExecuteReader())
                {
                    // Columns 0 to 6 fill the advert and 7 to 11 its employer, with column 1
                    // giving both Id_Emp values; the as string casts turn a NULL text column
                    // (DBNull) into null.
                    while (reader.Read())
                    {
                        adverts.Add(new Advert
                        {
                            AdvertID = reader.GetInt32(0),
                            Id_Emp = reader.GetInt32(1),
                            Location = reader[2] as string,
                            Category = reader[3] as string,
                            Message = reader[4] as string,
                            PublicationDate = reader.GetDateTime(5),
                            WorkingDate = reader.GetDateTime(6),
                            Employer = new Employer
                            {
                                Id_Emp = reader.GetInt32(1),
                                CompanyName = reader[7] as string,
                                CompanyAddress = reader[8] as string,
                                CompanyCounty = reader[9] as string,
                                CompanyEmail = reader[10] as string,
                                CompanyPhone = reader[11] as string
                            }
                        });
                    }
                }
            }
            return adverts;
        }
    }
}
