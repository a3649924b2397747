global using IxroTra.Models.Interfaces;
