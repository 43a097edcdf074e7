CREATE TABLE FEFactura (
	EmpresaId DECIMAL(18) NOT NULL,
	FEFechaAlta DATE NOT NULL,
	FECabId DECIMAL(15) NOT NULL,
	FEIDDocTipoCFE SMALLINT,
	FEIDDocSerie VARCHAR(2),
	FEIDDocNro INT,
	SobreId DECIMAL(18),
	FEEstado VARCHAR(2),
	PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);
CREATE TABLE FacturaElectronicaMotivoDeRech (
	EmpresaId DECIMAL(18) NOT NULL,
	FEFechaAlta DATE NOT NULL,
	FECabId DECIMAL(15) NOT NULL,
	FERechazoMotivo VARCHAR(3) NOT NULL,
	FERechazoGlosa VARCHAR(50),
	FERechazoDescripcion VARCHAR(200),
	PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId, FERechazoMotivo)
);
