-- The master database: users, railroads and new-railroad keys, and the staging tables that the
-- report service reads. It ships with no rows.
CREATE DATABASE [JALVONORMaster];

-- Level: 1 public, 2 yard operator, 3 administrator. Flag: '0' as registration writes it.
-- Password: clsCommonCommands.hashPassword's salt and hash, never the password itself.
CREATE TABLE [JALVONORMaster].[dbo].[Users] ([User] varchar(20), [Password] varchar(100), [Database] varchar(30), [Level] varchar(1), [Flag] varchar(1));
CREATE TABLE [JALVONORMaster].[dbo].[Railroads] ([Railroad] varchar(30));
CREATE TABLE [JALVONORMaster].[dbo].[NewKey] ([Key] varchar(30));
CREATE TABLE [JALVONORMaster].[dbo].[ToSpot] (CarID varchar(10), Industry varchar(30), District varchar(30));
CREATE TABLE [JALVONORMaster].[dbo].[InbCarCom] (CarID varchar(10), Commodity varchar(40));
CREATE TABLE [JALVONORMaster].[dbo].[OtbCars] (CarID varchar(10), Track varchar(30), District varchar(30), Position numeric(18, 0));
