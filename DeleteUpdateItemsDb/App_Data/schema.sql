-- The job adverts and their employers; safe to apply again.
CREATE TABLE IF NOT EXISTS Employers (
    Id_Emp integer PRIMARY KEY,
    CompanyName text NOT NULL,
    CompanyAddress text,
    CompanyCounty text,
    CompanyEmail text,
    CompanyPhone text
);

CREATE TABLE IF NOT EXISTS Adverts (
    AdvertID serial PRIMARY KEY,
    Id_Emp integer NOT NULL REFERENCES Employers (Id_Emp),
    Location text,
    Category text,
    Message text,
    PublicationDate timestamp NOT NULL,
    WorkingDate timestamp NOT NULL
);

-- The employer whose pages the program shows: it has no sign-in.
INSERT INTO Employers (Id_Emp, CompanyName, CompanyAddress, CompanyCounty, CompanyEmail, CompanyPhone)
VALUES (1, 'Peperoni', '12 Sample Street, Dublin 9', 'Dublin', 'jobs@company.example', '0830000000')
ON CONFLICT (Id_Emp) DO NOTHING;
