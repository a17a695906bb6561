-- Schema of the communication server's local database (TempDBWorker). SQL Server Compact does not
-- run here: its stand-in (stubs/SqlServerCe) keeps the database in SQLite and creates Database/TempDB.sdf
-- from this script on first open. Columns s1_.. s32_ hold the per-reader rights (32 readers for a whole line).
CREATE TABLE System (Struktura image);
INSERT INTO System (Struktura) VALUES (NULL);
CREATE TABLE Identifikatory (
    AdresovyBodId uniqueidentifier NOT NULL, ID_Drzitel uniqueidentifier, InterniCislo nvarchar(13), Drzitel nvarchar(201), PIN nvarchar(4),
    s1_Pristup bit, s1_IdMod uniqueidentifier, s1_PlatnostOd datetime, s1_PlatnostDo datetime, s1_Rezim int,
    s2_Pristup bit, s2_IdMod uniqueidentifier, s2_PlatnostOd datetime, s2_PlatnostDo datetime, s2_Rezim int,
    s3_Pristup bit, s3_IdMod uniqueidentifier, s3_PlatnostOd datetime, s3_PlatnostDo datetime, s3_Rezim int,
    s4_Pristup bit, s4_IdMod uniqueidentifier, s4_PlatnostOd datetime, s4_PlatnostDo datetime, s4_Rezim int,
    s5_Pristup bit, s5_IdMod uniqueidentifier, s5_PlatnostOd datetime, s5_PlatnostDo datetime, s5_Rezim int,
    s6_Pristup bit, s6_IdMod uniqueidentifier, s6_PlatnostOd datetime, s6_PlatnostDo datetime, s6_Rezim int,
    s7_Pristup bit, s7_IdMod uniqueidentifier, s7_PlatnostOd datetime, s7_PlatnostDo datetime, s7_Rezim int,
    s8_Pristup bit, s8_IdMod uniqueidentifier, s8_PlatnostOd datetime, s8_PlatnostDo datetime, s8_Rezim int,
    s9_Pristup bit, s9_IdMod uniqueidentifier, s9_PlatnostOd datetime, s9_PlatnostDo datetime, s9_Rezim int,
    s10_Pristup bit, s10_IdMod uniqueidentifier, s10_PlatnostOd datetime, s10_PlatnostDo datetime, s10_Rezim int,
    s11_Pristup bit, s11_IdMod uniqueidentifier, s11_PlatnostOd datetime, s11_PlatnostDo datetime, s11_Rezim int,
    s12_Pristup bit, s12_IdMod uniqueidentifier, s12_PlatnostOd datetime, s12_PlatnostDo datetime, s12_Rezim int,
    s13_Pristup bit, s13_IdMod uniqueidentifier, s13_PlatnostOd datetime, s13_PlatnostDo datetime, s13_Rezim int,
    s14_Pristup bit, s14_IdMod uniqueidentifier, s14_PlatnostOd datetime, s14_PlatnostDo datetime, s14_Rezim int,
    s15_Pristup bit, s15_IdMod uniqueidentifier, s15_PlatnostOd datetime, s15_PlatnostDo datetime, s15_Rezim int,
    s16_Pristup bit, s16_IdMod uniqueidentifier, s16_PlatnostOd datetime, s16_PlatnostDo datetime, s16_Rezim int,
    s17_Pristup bit, s17_IdMod uniqueidentifier, s17_PlatnostOd datetime, s17_PlatnostDo datetime, s17_Rezim int,
    s18_Pristup bit, s18_IdMod uniqueidentifier, s18_PlatnostOd datetime, s18_PlatnostDo datetime, s18_Rezim int,
    s19_Pristup bit, s19_IdMod uniqueidentifier, s19_PlatnostOd datetime, s19_PlatnostDo datetime, s19_Rezim int,
    s20_Pristup bit, s20_IdMod uniqueidentifier, s20_PlatnostOd datetime, s20_PlatnostDo datetime, s20_Rezim int,
    s21_Pristup bit, s21_IdMod uniqueidentifier, s21_PlatnostOd datetime, s21_PlatnostDo datetime, s21_Rezim int,
    s22_Pristup bit, s22_IdMod uniqueidentifier, s22_PlatnostOd datetime, s22_PlatnostDo datetime, s22_Rezim int,
    s23_Pristup bit, s23_IdMod uniqueidentifier, s23_PlatnostOd datetime, s23_PlatnostDo datetime, s23_Rezim int,
    s24_Pristup bit, s24_IdMod uniqueidentifier, s24_PlatnostOd datetime, s24_PlatnostDo datetime, s24_Rezim int,
    s25_Pristup bit, s25_IdMod uniqueidentifier, s25_PlatnostOd datetime, s25_PlatnostDo datetime, s25_Rezim int,
    s26_Pristup bit, s26_IdMod uniqueidentifier, s26_PlatnostOd datetime, s26_PlatnostDo datetime, s26_Rezim int,
    s27_Pristup bit, s27_IdMod uniqueidentifier, s27_PlatnostOd datetime, s27_PlatnostDo datetime, s27_Rezim int,
    s28_Pristup bit, s28_IdMod uniqueidentifier, s28_PlatnostOd datetime, s28_PlatnostDo datetime, s28_Rezim int,
    s29_Pristup bit, s29_IdMod uniqueidentifier, s29_PlatnostOd datetime, s29_PlatnostDo datetime, s29_Rezim int,
    s30_Pristup bit, s30_IdMod uniqueidentifier, s30_PlatnostOd datetime, s30_PlatnostDo datetime, s30_Rezim int,
    s31_Pristup bit, s31_IdMod uniqueidentifier, s31_PlatnostOd datetime, s31_PlatnostDo datetime, s31_Rezim int,
    s32_Pristup bit, s32_IdMod uniqueidentifier, s32_PlatnostOd datetime, s32_PlatnostDo datetime, s32_Rezim int
);
CREATE TABLE Otisky (AdresovyBodId uniqueidentifier NOT NULL, ID_Drzitel uniqueidentifier, CisloOtisku int, Template varbinary(382));
CREATE TABLE CasoveZony (AdresovyBodId uniqueidentifier NOT NULL, ZonaId uniqueidentifier, CisloZony tinyint, Hodnota nvarchar(1056));
CREATE TABLE Casy (AdresovyBodId uniqueidentifier NOT NULL PRIMARY KEY, CasSynchronizace datetime, CasPlneAktualizace datetime, CasCastecneAktualizace datetime, CasKontrolyJeLiTrebaAktualizovat datetime);
CREATE TABLE Prikazy (Id uniqueidentifier NOT NULL PRIMARY KEY, CasVygenerovani datetime, Prikaz int, Data varbinary(8000), CasZapisu datetime, AdresovyBodId uniqueidentifier);
CREATE TABLE Udalosti (CasUdalosti datetime, IdKarty nvarchar(20), Smer int, TypUdalosti int, AdresovyBodId uniqueidentifier);
CREATE TABLE NestandardniDny (KalendarId uniqueidentifier, Datum datetime, Typ int);
CREATE TABLE CasoveMody (Id uniqueidentifier NOT NULL, Hodnota nvarchar(1056), Typ int);
CREATE TABLE Log (Cas datetime, Typ int, AdresovyBodId uniqueidentifier, Hlaseni nvarchar(4000));
