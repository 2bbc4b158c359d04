CREATE TABLE [dbo].[Osoba] (
    [Id]            INT            NOT NULL PRIMARY KEY,
    [Imię]          NVARCHAR (50)  NOT NULL,
    [Nazwisko]      NVARCHAR (MAX) NOT NULL,
    [Wiek]          INT            NOT NULL,
    [NumerTelefonu] INT            NULL
);
GO

CREATE TABLE [dbo].[ListaRozmów] (
    [IdOsoby]     INT NOT NULL REFERENCES [Osoba] ([Id]),
    [IdRozmowy]   INT NOT NULL PRIMARY KEY,
    [IdRozmówcy]  INT NOT NULL,
    [CzasRozmowy] INT NOT NULL
);
GO

-- Osoba starsza: osoba, która ukończyła 60 lat
CREATE VIEW [dbo].[OsobyStarsze] AS
SELECT [Id], [Imię], [Nazwisko], [Wiek], [NumerTelefonu]
FROM [dbo].[Osoba]
WHERE [Wiek] >= 60;
GO

CREATE PROCEDURE [dbo].[PobierzOsobyStarsze]
AS
SELECT [Id], [Imię], [Nazwisko], [Wiek], [NumerTelefonu]
FROM [dbo].[OsobyStarsze];
GO

CREATE PROCEDURE [dbo].[PobierzOsobyStarszeNiż]
    @param1 INT
AS
SELECT [Id], [Imię], [Nazwisko], [Wiek], [NumerTelefonu]
FROM [dbo].[Osoba]
WHERE [Wiek] > @param1;
GO

CREATE PROCEDURE [dbo].[TwórzTabelęFaktury]
AS
CREATE TABLE [dbo].[Faktury] (
    [Id]      INT             NOT NULL PRIMARY KEY,
    [IdOsoby] INT             NOT NULL REFERENCES [Osoba] ([Id]),
    [Kwota]   DECIMAL (10, 2) NOT NULL
);
GO
