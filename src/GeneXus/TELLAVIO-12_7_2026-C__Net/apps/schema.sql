-- Tables of the transaction CoEscala (Escala de grados de competencias) and of the competency dictionary that refers to it.
CREATE TABLE IF NOT EXISTS CoEscala (
	CoEId smallserial NOT NULL,
	CoENom CHAR(30) NOT NULL,
	CoEComenta VARCHAR(500) NOT NULL,
	PRIMARY KEY ( CoEId )
);

CREATE TABLE IF NOT EXISTS CoEscal1 (
	CoEId smallint NOT NULL REFERENCES CoEscala,
	CoEId1 smallint NOT NULL,
	CoENA CHAR(1) NOT NULL DEFAULT 'N',
	CoEGrado CHAR(10) NOT NULL,
	CoEAclarac CHAR(100) NOT NULL,
	CoEPuntaje smallint NOT NULL,
	PRIMARY KEY ( CoEId, CoEId1 )
);

-- Diccionario de competencias: only the columns that CoEscala reads.
CREATE TABLE IF NOT EXISTS CoDiccionario (
	CoCId integer NOT NULL,
	CoEId smallint REFERENCES CoEscala,
	PRIMARY KEY ( CoCId )
);
