CREATE TABLE IF NOT EXISTS "Customers" (
    "ID" uuid NOT NULL,
    "AccountNumber" text,
    "BillingAddress" text,
    "BillingCity" text,
    "BillingCountry" text,
    "BillingLine1" text,
    "BillingLine2" text,
    "BillingLine3" text,
    "BillingLine4" text,
    "BillingLine5" text,
    "BillingState" text,
    "BillingPostalCode" text,
    "PreferredPaymentMethodId" uuid,
    "Contact" text,
    "Email" text,
    "Fax" text,
    "Phone" text,
    "Notes" text,
    "PriceLevelId" uuid,
    "ShippingAddress" text,
    "ShippingAggregate" text,
    "ShippingCity" text,
    "ShippingCountry" text,
    "ShippingLine1" text,
    "ShippingLine2" text,
    "ShippingLine3" text,
    "ShippingLine4" text,
    "ShippingLine5" text,
    "ShippingPostalCode" text,
    "ShippingState" text,
    "TaxCodeId" uuid,
    "TermsId" uuid,
    "ParentId" uuid,
    "TaxItemId" uuid,
    "SalesRepId" uuid,
    "FullName" text,
    "TypeId" uuid,
    "Company" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_Customers" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "CustomerShippingAddresses" (
    "ID" uuid NOT NULL,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_CustomerShippingAddresses" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "InventorySites" (
    "ID" uuid NOT NULL,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_InventorySites" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "Invoices" (
    "ID" uuid NOT NULL,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_Invoices" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "Items" (
    "ID" uuid NOT NULL,
    "FullName" text,
    "Description" text,
    "PreferredVendor" text,
    "PreferredVendorId" uuid,
    "UnitOfMeasureId" uuid,
    "PartNumber" text,
    "TaxRate" double precision,
    "DiscountRate" double precision,
    "DiscountRatePercent" double precision,
    "SalesTaxCode" text,
    "Type" text,
    "Taxable" boolean,
    "ParentId" uuid,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_Items" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "OrderProcessingLogs" (
    "ID" uuid NOT NULL,
    "Status" integer,
    "EventCode" text,
    "EventTime" text,
    "Notes" text,
    "IsDeleted" integer,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    CONSTRAINT "PK_OrderProcessingLogs" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "PaymentMethods" (
    "ID" uuid NOT NULL,
    "PaymentMethodType" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_PaymentMethods" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "PriceLevels" (
    "ID" uuid NOT NULL,
    "PriceLevelType" text,
    "PriceLevelFixedPercentage" integer,
    "Currency" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_PriceLevels" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "ShippingMethods" (
    "ID" uuid NOT NULL,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_ShippingMethods" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "TaxCodeDb" (
    "ID" uuid NOT NULL,
    "Rate" double precision,
    "TaxStatus" integer,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_TaxCodeDb" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "Terms" (
    "ID" uuid NOT NULL,
    "DayOfMonthDue" integer,
    "DiscountDayOfMonth" integer,
    "DiscountPercent" double precision,
    "DueNextMonthDays" integer,
    "StdDiscountDays" integer,
    "StdDueDays" integer,
    "Type" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_Terms" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "UnitOfMeasureDefaultUnits" (
    "ID" uuid NOT NULL,
    "Unit" text,
    "UnitOfMeasureId" uuid,
    "UnitOfMeasureIdentifier" text,
    "UnitUsedFor" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_UnitOfMeasureDefaultUnits" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "UnitOfMeasureRelatedUnits" (
    "ID" uuid NOT NULL,
    "Abbreviation" text,
    "UnitOfMeasureId" uuid,
    "UnitOfMeasureIdentifier" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_UnitOfMeasureRelatedUnits" PRIMARY KEY ("ID")
);


CREATE TABLE IF NOT EXISTS "UnitOfMeasures" (
    "ID" uuid NOT NULL,
    "UnitCount" text,
    "UnitCountCatalog" text,
    "UnitCountPurchage" text,
    "UnitCountShipping" text,
    "UnitCountPriceList" text,
    "PackUnit" integer,
    "UOMSymbol" text,
    "SplitPrice" double precision,
    "SplitQty" double precision,
    "SplitSymbol" text,
    "Weight" text,
    "WeightUnit" text,
    "Conversion" text,
    "Formula" text,
    "IsActive" boolean,
    "TimeCreated" timestamp with time zone,
    "CreatedSource" text,
    "CreatedAgent" integer,
    "TimeModified" timestamp with time zone,
    "ModifiedSource" text,
    "ModifiedAgent" integer,
    "Identifier" text,
    "Name" text,
    "IsDeleted" boolean,
    CONSTRAINT "PK_UnitOfMeasures" PRIMARY KEY ("ID")
);


