-- Stand-in for the ERP's administration side, which provisions clients and users and is not part
-- of this project: one demo client and one demo user for the Identity store (RadiusIdentity).
-- Demo user: demo / password Demo#Sfa2026 (a real ASP.NET Core Identity password hash).
INSERT INTO "Clients" ("new_ID", "Id", "Name", "AppType", "DatabaseConnection", "IsLive")
VALUES ('d4f06b85-a123-468e-b903-79a06faaa254', 'e6ea04a4-4fa2-4182-8208-a24e5d9ac842', 'Demo client', 'SFA',
        'Host=localhost;User Id=postgres;Password=<password>;Database=Demodb;Port=5432', TRUE)
ON CONFLICT DO NOTHING;

INSERT INTO "AspNetUsers" ("Id", "ClientId", "FirstName", "LastName", "UserType", "UserName", "NormalizedUserName",
        "Email", "NormalizedEmail", "EmailConfirmed", "PasswordHash", "SecurityStamp", "ConcurrencyStamp",
        "PhoneNumberConfirmed", "TwoFactorEnabled", "LockoutEnabled", "AccessFailedCount")
VALUES ('3acd40f6-3671-42bf-a23e-f05ba57f8902', 'e6ea04a4-4fa2-4182-8208-a24e5d9ac842', 'Demo', 'User', 'SFA', 'demo', 'DEMO',
        'demo@example.com', 'DEMO@EXAMPLE.COM', TRUE,
        'AQAAAAIAAYagAAAAEEQJ+x3M8vWI4tsAoQ8GOA+ycdkgcZe3XhhgDiK0vI4W4/zGE4UXCZuWlfjclpwvqA==',
        '004113ba-5381-4cc1-badb-74be833bcc35', '004113ba-5381-4cc1-badb-74be833bcc35', FALSE, FALSE, TRUE, 0)
ON CONFLICT DO NOTHING;
